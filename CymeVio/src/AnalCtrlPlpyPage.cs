/*
 * A Windows Forms page for editing pile analysis control settings, held in a PLPY record and a
 * shared ACTL base record. On Load it writes the base record's type, sets the four unit boxes to
 * unitless and copies PLPY into the controls. The caller must call Dlg2Data to write edits back;
 * until then they stay only in the controls. Click handlers keep each user factor box enabled only
 * while its option is chosen. Both records must be set before the page loads, because the load
 * handler dereferences them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Pile analysis control page. Values move between the controls and PLPY only through Data2Dlg
    /// (on Load) and Dlg2Data (when called).
    /// </summary>
    public class AnalCtrlPlpyPage : UserControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpOption;
        private Label lblDivideNum;
        private Label lblDisplNorm;
        private Label lblMaxIter;
        private Label lblLoadStep;
        private UnitText edtDivideNum;
        private UnitText edtDisplNorm;
        private NumericUpDown txtMaxIter;
        private NumericUpDown txtLoadStep;
        private GroupBox grpFactor;
        private GroupBox grpAxial;
        private UnitText edtAxialUser;
        private CheckBox chkAxialUser;
        private GroupBox grpLateral;
        private UnitText edtLateralUser;
        private RadioButton rdoLateralUser;
        private RadioButton rdoLateralAuto;
        private CheckBox chkAccel;

        /// <summary>
        /// Shared base record; this page only writes its type field, on load.
        /// </summary>
        private T_ACTL_BASE_CS _actl;
        /// <summary>
        /// Read by Data2Dlg and overwritten field by field by Dlg2Data, so the caller's PLPY object
        /// itself changes.
        /// </summary>
        private T_ACTL_PLPY_CS _data;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults such as one load step, thirty iterations and the checked boxes are
        /// replaced by Data2Dlg on load, and the captions are replaced by ApplyLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            components            = new System.ComponentModel.Container();
            grpOption             = new GroupBox();
            lblDivideNum          = new Label();
            lblDisplNorm          = new Label();
            lblMaxIter            = new Label();
            lblLoadStep           = new Label();
            edtDivideNum          = new UnitText(this.components);
            edtDisplNorm          = new UnitText(this.components);
            txtMaxIter            = new NumericUpDown();
            txtLoadStep           = new NumericUpDown();
            grpFactor             = new GroupBox();
            grpAxial              = new GroupBox();
            edtAxialUser          = new UnitText(this.components);
            chkAxialUser          = new CheckBox();
            grpLateral            = new GroupBox();
            edtLateralUser        = new UnitText(this.components);
            rdoLateralUser        = new RadioButton();
            rdoLateralAuto        = new RadioButton();
            chkAccel              = new CheckBox();
            grpOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtMaxIter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLoadStep).BeginInit();
            grpFactor.SuspendLayout();
            grpAxial.SuspendLayout();
            grpLateral.SuspendLayout();
            SuspendLayout();
            // grpOption
            grpOption.Controls.Add(lblDivideNum);
            grpOption.Controls.Add(lblDisplNorm);
            grpOption.Controls.Add(lblMaxIter);
            grpOption.Controls.Add(lblLoadStep);
            grpOption.Controls.Add(edtDivideNum);
            grpOption.Controls.Add(edtDisplNorm);
            grpOption.Controls.Add(txtMaxIter);
            grpOption.Controls.Add(txtLoadStep);
            grpOption.Location = new Point(13, 12);
            grpOption.Name = "grpOption";
            grpOption.Size = new Size(355, 136);
            grpOption.TabIndex = 0;
            grpOption.TabStop = false;
            grpOption.Text = "해석 제어";
            // lblDivideNum
            lblDivideNum.AutoSize = true;
            lblDivideNum.Location = new Point(8, 110);
            lblDivideNum.Name = "lblDivideNum";
            lblDivideNum.Size = new Size(109, 12);
            lblDivideNum.TabIndex = 6;
            lblDivideNum.Text = "말뚝요소 분할 개수";
            // lblDisplNorm
            lblDisplNorm.AutoSize = true;
            lblDisplNorm.Location = new Point(8, 82);
            lblDisplNorm.Name = "lblDisplNorm";
            lblDisplNorm.Size = new Size(45, 12);
            lblDisplNorm.TabIndex = 4;
            lblDisplNorm.Text = "변위 놈";
            // lblMaxIter
            lblMaxIter.AutoSize = true;
            lblMaxIter.Location = new Point(8, 54);
            lblMaxIter.Name = "lblMaxIter";
            lblMaxIter.Size = new Size(81, 12);
            lblMaxIter.TabIndex = 2;
            lblMaxIter.Text = "최대 시도횟수";
            // lblLoadStep
            lblLoadStep.AutoSize = true;
            lblLoadStep.Location = new Point(8, 26);
            lblLoadStep.Name = "lblLoadStep";
            lblLoadStep.Size = new Size(81, 12);
            lblLoadStep.TabIndex = 0;
            lblLoadStep.Text = "하중스텝 개수";
            // edtDivideNum
            edtDivideNum.Location = new Point(234, 105);
            edtDivideNum.Name = "edtDivideNum";
            edtDivideNum.Size = new Size(100, 21);
            edtDivideNum.TabIndex = 7;
            edtDivideNum.TextAlign = HorizontalAlignment.Right;
            edtDivideNum.TransValue = false;
            edtDivideNum.UnitType = D_UNITSYS._NONE;
            edtDivideNum.UnitValue = 0D;
            edtDivideNum.valueTypeDouble = false;
            // edtDisplNorm
            edtDisplNorm.Location = new Point(234, 77);
            edtDisplNorm.Name = "edtDisplNorm";
            edtDisplNorm.Size = new Size(100, 21);
            edtDisplNorm.TabIndex = 5;
            edtDisplNorm.TextAlign = HorizontalAlignment.Right;
            edtDisplNorm.TransValue = false;
            edtDisplNorm.UnitType = D_UNITSYS._NONE;
            edtDisplNorm.UnitValue = 0D;
            edtDisplNorm.valueTypeDouble = true;
            // txtMaxIter
            txtMaxIter.Location = new Point(234, 49);
            txtMaxIter.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            txtMaxIter.Name = "txtMaxIter";
            txtMaxIter.Size = new Size(100, 21);
            txtMaxIter.TabIndex = 3;
            txtMaxIter.TextAlign = HorizontalAlignment.Right;
            txtMaxIter.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // txtLoadStep
            txtLoadStep.Location = new Point(234, 21);
            txtLoadStep.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            txtLoadStep.Name = "txtLoadStep";
            txtLoadStep.Size = new Size(100, 21);
            txtLoadStep.TabIndex = 1;
            txtLoadStep.TextAlign = HorizontalAlignment.Right;
            txtLoadStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // grpFactor
            grpFactor.Controls.Add(chkAccel);
            grpFactor.Controls.Add(grpAxial);
            grpFactor.Controls.Add(grpLateral);
            grpFactor.Location = new Point(13, 155);
            grpFactor.Name = "grpFactor";
            grpFactor.Size = new Size(355, 159);
            grpFactor.TabIndex = 1;
            grpFactor.TabStop = false;
            grpFactor.Text = "감소 계수";
            // grpAxial
            grpAxial.Controls.Add(edtAxialUser);
            grpAxial.Controls.Add(chkAxialUser);
            grpAxial.Location = new Point(10, 76);
            grpAxial.Name = "grpAxial";
            grpAxial.Size = new Size(336, 49);
            grpAxial.TabIndex = 1;
            grpAxial.TabStop = false;
            grpAxial.Text = "축방향";
            // edtAxialUser
            edtAxialUser.Location = new Point(115, 18);
            edtAxialUser.Name = "edtAxialUser";
            edtAxialUser.Size = new Size(100, 21);
            edtAxialUser.TabIndex = 1;
            edtAxialUser.TextAlign = HorizontalAlignment.Right;
            edtAxialUser.TransValue = false;
            edtAxialUser.UnitType = D_UNITSYS._NONE;
            edtAxialUser.UnitValue = 0D;
            edtAxialUser.valueTypeDouble = true;
            // chkAxialUser
            chkAxialUser.AutoSize = true;
            chkAxialUser.Checked = true;
            chkAxialUser.CheckState = CheckState.Checked;
            chkAxialUser.Location = new Point(10, 21);
            chkAxialUser.Name = "chkAxialUser";
            chkAxialUser.Size = new Size(88, 16);
            chkAxialUser.TabIndex = 0;
            chkAxialUser.Text = "사용자 정의";
            chkAxialUser.UseVisualStyleBackColor = true;
            chkAxialUser.Click += new EventHandler(OnClickedChkAxialUser);
            // grpLateral
            grpLateral.Controls.Add(edtLateralUser);
            grpLateral.Controls.Add(rdoLateralUser);
            grpLateral.Controls.Add(rdoLateralAuto);
            grpLateral.Location = new Point(10, 21);
            grpLateral.Name = "grpLateral";
            grpLateral.Size = new Size(336, 48);
            grpLateral.TabIndex = 0;
            grpLateral.TabStop = false;
            grpLateral.Text = "횡방향";
            // edtLateralUser
            edtLateralUser.Location = new Point(224, 17);
            edtLateralUser.Name = "edtLateralUser";
            edtLateralUser.Size = new Size(100, 21);
            edtLateralUser.TabIndex = 2;
            edtLateralUser.TextAlign = HorizontalAlignment.Right;
            edtLateralUser.TransValue = false;
            edtLateralUser.UnitType = D_UNITSYS._NONE;
            edtLateralUser.UnitValue = 0D;
            edtLateralUser.valueTypeDouble = true;
            edtLateralUser.Click += new EventHandler(OnClickedRdoLateralOption);
            // rdoLateralUser
            rdoLateralUser.AutoSize = true;
            rdoLateralUser.Location = new Point(115, 20);
            rdoLateralUser.Name = "rdoLateralUser";
            rdoLateralUser.Size = new Size(87, 16);
            rdoLateralUser.TabIndex = 1;
            rdoLateralUser.Text = "사용자 정의";
            rdoLateralUser.UseVisualStyleBackColor = true;
            rdoLateralUser.Click += new EventHandler(OnClickedRdoLateralOption);
            // rdoLateralAuto
            rdoLateralAuto.AutoSize = true;
            rdoLateralAuto.Checked = true;
            rdoLateralAuto.Location = new Point(10, 20);
            rdoLateralAuto.Name = "rdoLateralAuto";
            rdoLateralAuto.Size = new Size(71, 16);
            rdoLateralAuto.TabIndex = 0;
            rdoLateralAuto.TabStop = true;
            rdoLateralAuto.Text = "자동계산";
            rdoLateralAuto.UseVisualStyleBackColor = true;
            rdoLateralAuto.Click += new EventHandler(OnClickedRdoLateralOption);
            // chkAccel
            chkAccel.AutoSize = true;
            chkAccel.Location = new Point(10, 132);
            chkAccel.Name = "chkAccel";
            chkAccel.Size = new Size(100, 16);
            chkAccel.TabIndex = 2;
            chkAccel.Text = "가속기법 사용";
            chkAccel.UseVisualStyleBackColor = true;
            // AnalCtrlPlpyPage
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(grpFactor);
            Controls.Add(grpOption);
            Name = "AnalCtrlPlpyPage";
            Size = new Size(380, 565);
            Load += new EventHandler(OnLoadForm);
            grpOption.ResumeLayout(false);
            grpOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtMaxIter).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLoadStep).EndInit();
            grpFactor.ResumeLayout(false);
            grpFactor.PerformLayout();
            grpAxial.ResumeLayout(false);
            grpAxial.PerformLayout();
            grpLateral.ResumeLayout(false);
            grpLateral.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Setting either property after load leaves the controls unchanged until the page loads
        /// again.
        /// </summary>
        public T_ACTL_BASE_CS ACTL {
            get { return _actl; }
            set { _actl = value; }
        }

        public T_ACTL_PLPY_CS PLPY {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// ACTL and PLPY are stored but not read here; the controls are filled from the data only
        /// when the page loads.
        /// </summary>
        public AnalCtrlPlpyPage(T_ACTL_BASE_CS actl, T_ACTL_PLPY_CS data)
        {
            this.ACTL = actl;
            this.PLPY = data;
            InitializeComponent();
            // Must follow InitializeComponent, since it writes to controls created there.
            ApplyLanguage();
        }

        /// <summary>
        /// Sets every caption from a key passed to TM._LS; the two user-defined controls share the
        /// same key.
        /// </summary>
        public void ApplyLanguage()
        {
            this.grpOption.Text     = TM._LS("IDS_CMD_ANALCTRL_OPTION");
            this.lblDivideNum.Text  = TM._LS("IDS_CMD_ANALCTRL_DIVIDE_NUM");
            this.lblDisplNorm.Text  = TM._LS("IDS_CMD_ANALCTRL_DISPL_NORM");
            this.lblMaxIter.Text    = TM._LS("IDS_CMD_ANALCTRL_MAX_ITER");
            this.lblLoadStep.Text   = TM._LS("IDS_CMD_ANALCTRL_LOAD_STEP_NUM");
            this.grpFactor.Text     = TM._LS("IDS_CMD_ANALCTRL_FACTOR");
            this.grpAxial.Text      = TM._LS("IDS_CMD_ANALCTRL_AXIAL");
            this.chkAxialUser.Text  = TM._LS("IDS_USER_DEFINE");
            this.grpLateral.Text    = TM._LS("IDS_CMD_ANALCTRL_LATERAL");
            this.rdoLateralUser.Text= TM._LS("IDS_USER_DEFINE");
            this.rdoLateralAuto.Text= TM._LS("IDS_CMD_ANALCTRL_LATERAL_AUTO");
            this.chkAccel.Text      = TM._LS("IDS_CMD_ANALCTRL_INCLUDE");
        }

        #region Data Set

        private void Data2Dlg()
        {
            // Stored counts below 1 (for example 0 or -3) are shown as 1.
            txtLoadStep.Value = PLPY.nNumLoadStep < 1 ? 1 : PLPY.nNumLoadStep;
            txtMaxIter.Value = PLPY.nMaxInteration < 1 ? 1 : PLPY.nMaxInteration;
            edtDisplNorm.SetValue(PLPY.dDisplNorm);
            edtDivideNum.SetValue(PLPY.nNumDivide);

            // Only 0 and 1 check a radio button. Any other value leaves both unchecked, and
            // Dlg2Data then saves 1.
            rdoLateralAuto.Checked = PLPY.nReductionLateral == 0;
            rdoLateralUser.Checked = PLPY.nReductionLateral == 1;
            edtLateralUser.SetValue(PLPY.dReductionLateral);
            // The user factor can be edited only while the user-defined option is chosen.
            edtLateralUser.Enabled = rdoLateralUser.Checked;

            chkAxialUser.Checked = PLPY.bReductionAxial;
            edtAxialUser.SetValue(PLPY.dReductionAxial);
            // Enabled is set here because the handlers listen to Click, which a programmatic
            // Checked change does not raise.
            edtAxialUser.Enabled = chkAxialUser.Checked;

            chkAccel.Checked = PLPY.bAccelTech;
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        public bool Dlg2Data()
        {
            // NumericUpDown's default minimum is 0, so 0 can be saved here even though Data2Dlg
            // shows a stored 0 as 1.
            PLPY.nNumLoadStep = (int)txtLoadStep.Value;
            PLPY.nMaxInteration = (int)txtMaxIter.Value;
            PLPY.dDisplNorm = edtDisplNorm.GetValue();
            // The cast truncates toward zero, so 2.9 becomes 2.
            PLPY.nNumDivide = (int)edtDivideNum.GetValue();

            PLPY.nReductionLateral = rdoLateralAuto.Checked ? 0 : 1;
            // The typed factor is saved even when the automatic option is chosen, so it is kept
            // for later.
            PLPY.dReductionLateral = edtLateralUser.GetValue();

            // Like the lateral factor, the axial factor is saved whether or not its box is
            // checked.
            PLPY.bReductionAxial = chkAxialUser.Checked;
            PLPY.dReductionAxial = edtAxialUser.GetValue();

            PLPY.bAccelTech = chkAccel.Checked;
            return true;
        }

        #endregion

        #region event

        private void OnLoadForm(object sender, EventArgs e)
        {
            // Writes the type onto the shared base record each time the page loads, before the
            // fields are filled.
            ACTL.nActlType = (uint)D_ACTL_TYPE._PLPY;

            // Unit types are set before Data2Dlg, so values go into boxes that are already
            // configured.
            edtDisplNorm.SetUnitType(D_UNITSYS._NONE);
            edtDivideNum.SetUnitType(D_UNITSYS._NONE);
            edtLateralUser.SetUnitType(D_UNITSYS._NONE);
            edtAxialUser.SetUnitType(D_UNITSYS._NONE);

            // Filling happens on every Load event, so reloading the page discards unsaved control
            // edits.
            Data2Dlg();
        }

        /// <summary>
        /// Shared by both radio buttons and the edit box, so every click re-syncs the enabled
        /// state.
        /// </summary>
        private void OnClickedRdoLateralOption(object sender, EventArgs e)
        {
            edtLateralUser.Enabled = rdoLateralUser.Checked;
        }

        /// <summary>
        /// Wired to Click, so it runs only on user clicks; Data2Dlg sets the enabled state itself.
        /// </summary>
        private void OnClickedChkAxialUser(object sender, EventArgs e)
        {
            edtAxialUser.Enabled = chkAxialUser.Checked;
        }

        #endregion
    }
}
