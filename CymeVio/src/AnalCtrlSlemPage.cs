/*
 * Provides the control page for limit-equilibrium slope analysis, editing a T_ACTL_SLEM_CS and
 * tagging a T_ACTL_BASE_CS as that analysis type. The constructor stores both objects and the
 * stage flag, builds the designer controls, adds two combos in code and applies localized
 * captions. Nothing is read from SLEM until the Load handler has set unit types and filled the
 * combos; after that, Data2Dlg copies the stored values into the controls. The owner calls
 * Dlg2Data to write the controls back into the same SLEM object. Event handlers keep enabled
 * states in step with the chosen method and the initial water-level inputs, and the advanced
 * button can swap the SLEM object through a separate dialog.
 */
using System;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;
using MLib;

namespace CymeVio
{
    /// <summary>
    /// LE.M(Limit Equilibrium Method) 해석의 해석제어 조건대화상자
    /// </summary>
    public class AnalCtrlSlemPage : UserControl
    {
        #region 필드 ---------------------------------------------------------------

        /// <summary>
        /// Container handed to the unit labels, unit text boxes and combo boxes created with it,
        /// including the two built in CustomComponent; Dispose releases it only when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UnitLable untInitWL;
        private UnitText txtInitWL;
        private System.Windows.Forms.CheckBox chkInitWL;
        /// <summary>
        /// Built in CustomComponent rather than InitializeComponent, so it stays null until the
        /// constructor has run that method; its selected key is what Dlg2Data saves as WlfcK.
        /// </summary>
        private WlfcComboBox cmbInitWL;
        private System.Windows.Forms.Label lblConvMaxNum;
        /// <summary>
        /// The designer bounds this to 1..10000 and starts it at 50; txtNumSlice uses the same
        /// bounds and default, and Dlg2Data writes both back cast to int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtConvMaxNum;
        private System.Windows.Forms.GroupBox grpLoadSteps;
        private MComboBoxStrNData cmbAnalMethod;
        private System.Windows.Forms.Label lblAnalMethod;
        private System.Windows.Forms.GroupBox grpDirection;
        private System.Windows.Forms.RadioButton rdoRight;
        private System.Windows.Forms.RadioButton rdoLeft;
        private System.Windows.Forms.PictureBox picRight;
        private System.Windows.Forms.PictureBox picLeft;
        private System.Windows.Forms.Label lblMinSlipThick;
        private System.Windows.Forms.Label lblSFTol;
        private System.Windows.Forms.Label lblNumSlice;
        private UnitLable untMinSlipThick;
        private UnitText txtMinSlipThick;
        private UnitText txtSFTol;
        private System.Windows.Forms.NumericUpDown txtNumSlice;
        private System.Windows.Forms.GroupBox grpAnlysis;
        /// <summary>
        /// Built in CustomComponent and placed in grpAnlysis; it is enabled only while
        /// Morgenstern-Price is the selected method.
        /// </summary>
        private UlfcComboBox cmbFunc;
        private System.Windows.Forms.Label lblFunc;
        private System.Windows.Forms.Button btnFunc;
        /// <summary>
        /// Holds the α and β inputs; it starts disabled and is enabled only when
        /// OnSelectedIndexCmbAnalMethod sees the Sarma method.
        /// </summary>
        private System.Windows.Forms.Panel panelSarma;
        private System.Windows.Forms.Label lblAlpha;
        private System.Windows.Forms.Label lblBeta;
        private UnitText unitTxtBeta;
        private UnitText unitTxtAlpha;
        private UnitLable untBeta;
        private UnitLable untAlpha;
        private System.Windows.Forms.CheckBox chkPrintResult;
        private System.Windows.Forms.Button btnAdvanced;

        /// <summary>
        /// Backing field of ACTL; the page only ever writes its nActlType, once per load.
        /// </summary>
        private T_ACTL_BASE_CS _actl;
        /// <summary>
        /// Backing field of SLEM, used directly in btnAdvanced_Click because C# cannot pass a
        /// property by ref.
        /// </summary>
        private T_ACTL_SLEM_CS _data;
        /// <summary>
        /// Set once in the constructor; when true, Data2Dlg disables the initial water-level
        /// checkbox and Dlg2Data ignores every water-level control.
        /// </summary>
        private bool _isStage;

        #endregion //필드

        /// <summary>
        /// The arguments are only stored here. The controls are filled from SLEM in the Load
        /// handler, after the combos have their items.
        /// </summary>
        public AnalCtrlSlemPage(T_ACTL_BASE_CS actl, T_ACTL_SLEM_CS data, bool isStage)
        {
            _isStage = isStage;

            ACTL = actl;
            SLEM = data;

            // InitializeComponent must come first: CustomComponent adds its combos to grpAnlysis
            // and wires btnFunc and btnAdvanced, and those fields are null until the designer code
            // has created them.
            InitializeComponent();

            CustomComponent();

            // Runs last so the localized texts replace the Korean captions the designer code
            // assigned; it is public, so a caller can run it again later.
            ApplyLanguage();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here; child controls are disposed by the
            // base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkInitWL = new System.Windows.Forms.CheckBox();
            this.lblConvMaxNum = new System.Windows.Forms.Label();
            this.txtConvMaxNum = new System.Windows.Forms.NumericUpDown();
            this.grpLoadSteps = new System.Windows.Forms.GroupBox();
            this.lblMinSlipThick = new System.Windows.Forms.Label();
            this.lblSFTol = new System.Windows.Forms.Label();
            this.lblNumSlice = new System.Windows.Forms.Label();
            this.untMinSlipThick = new UnitLable(this.components);
            this.txtMinSlipThick = new UnitText(this.components);
            this.txtSFTol = new UnitText(this.components);
            this.txtNumSlice = new System.Windows.Forms.NumericUpDown();
            this.cmbAnalMethod = new MComboBoxStrNData(this.components);
            this.lblAnalMethod = new System.Windows.Forms.Label();
            this.grpDirection = new System.Windows.Forms.GroupBox();
            this.picRight = new System.Windows.Forms.PictureBox();
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.rdoRight = new System.Windows.Forms.RadioButton();
            this.rdoLeft = new System.Windows.Forms.RadioButton();
            this.grpAnlysis = new System.Windows.Forms.GroupBox();
            this.panelSarma = new System.Windows.Forms.Panel();
            this.untBeta = new GTS2D_adp.UnitLable(this.components);
            this.untAlpha = new GTS2D_adp.UnitLable(this.components);
            this.unitTxtBeta = new GTS2D_adp.UnitText(this.components);
            this.unitTxtAlpha = new GTS2D_adp.UnitText(this.components);
            this.lblBeta = new System.Windows.Forms.Label();
            this.lblAlpha = new System.Windows.Forms.Label();
            this.btnFunc = new System.Windows.Forms.Button();
            this.lblFunc = new System.Windows.Forms.Label();
            this.untInitWL = new GTS2D_adp.UnitLable(this.components);
            this.txtInitWL = new GTS2D_adp.UnitText(this.components);
            this.chkPrintResult = new System.Windows.Forms.CheckBox();
            this.btnAdvanced = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtConvMaxNum)).BeginInit();
            this.grpLoadSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumSlice)).BeginInit();
            this.grpDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            this.grpAnlysis.SuspendLayout();
            this.panelSarma.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkInitWL
            // 
            this.chkInitWL.AutoSize = true;
            this.chkInitWL.Location = new System.Drawing.Point(13, 510);
            this.chkInitWL.Name = "chkInitWL";
            this.chkInitWL.Size = new System.Drawing.Size(72, 16);
            this.chkInitWL.TabIndex = 4;
            this.chkInitWL.Text = "초기수위";
            this.chkInitWL.UseVisualStyleBackColor = true;
            this.chkInitWL.CheckedChanged += new System.EventHandler(OnInitWLChecked);
            // 
            // lblConvMaxNum
            // 
            this.lblConvMaxNum.AutoSize = true;
            this.lblConvMaxNum.Location = new System.Drawing.Point(9, 24);
            this.lblConvMaxNum.Name = "lblConvMaxNum";
            this.lblConvMaxNum.Size = new System.Drawing.Size(81, 12);
            this.lblConvMaxNum.TabIndex = 0;
            this.lblConvMaxNum.Text = "최대 시도횟수";
            this.lblConvMaxNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtConvMaxNum
            // 
            this.txtConvMaxNum.Location = new System.Drawing.Point(211, 19);
            this.txtConvMaxNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtConvMaxNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtConvMaxNum.Name = "txtConvMaxNum";
            this.txtConvMaxNum.Size = new System.Drawing.Size(100, 21);
            this.txtConvMaxNum.TabIndex = 1;
            this.txtConvMaxNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtConvMaxNum.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // grpLoadSteps
            // 
            this.grpLoadSteps.Controls.Add(this.lblMinSlipThick);
            this.grpLoadSteps.Controls.Add(this.lblSFTol);
            this.grpLoadSteps.Controls.Add(this.lblNumSlice);
            this.grpLoadSteps.Controls.Add(this.untMinSlipThick);
            this.grpLoadSteps.Controls.Add(this.txtMinSlipThick);
            this.grpLoadSteps.Controls.Add(this.txtSFTol);
            this.grpLoadSteps.Controls.Add(this.txtNumSlice);
            this.grpLoadSteps.Controls.Add(this.txtConvMaxNum);
            this.grpLoadSteps.Controls.Add(this.lblConvMaxNum);
            this.grpLoadSteps.Location = new System.Drawing.Point(11, 141);
            this.grpLoadSteps.Name = "grpLoadSteps";
            this.grpLoadSteps.Size = new System.Drawing.Size(355, 135);
            this.grpLoadSteps.TabIndex = 2;
            this.grpLoadSteps.TabStop = false;
            this.grpLoadSteps.Text = "시도횟수와 오차";
            // 
            // lblMinSlipThick
            // 
            this.lblMinSlipThick.AutoSize = true;
            this.lblMinSlipThick.Location = new System.Drawing.Point(9, 107);
            this.lblMinSlipThick.Name = "lblMinSlipThick";
            this.lblMinSlipThick.Size = new System.Drawing.Size(85, 12);
            this.lblMinSlipThick.TabIndex = 6;
            this.lblMinSlipThick.Text = "최소 절편 두께";
            // 
            // lblSFTol
            // 
            this.lblSFTol.AutoSize = true;
            this.lblSFTol.Location = new System.Drawing.Point(9, 79);
            this.lblSFTol.Name = "lblSFTol";
            this.lblSFTol.Size = new System.Drawing.Size(81, 12);
            this.lblSFTol.TabIndex = 4;
            this.lblSFTol.Text = "안전계산 오차";
            // 
            // lblNumSlice
            // 
            this.lblNumSlice.AutoSize = true;
            this.lblNumSlice.Location = new System.Drawing.Point(9, 51);
            this.lblNumSlice.Name = "lblNumSlice";
            this.lblNumSlice.Size = new System.Drawing.Size(69, 12);
            this.lblNumSlice.TabIndex = 2;
            this.lblNumSlice.Text = "절편의 개수";
            // 
            // untMinSlipThick
            // 
            this.untMinSlipThick.AutoSize = true;
            this.untMinSlipThick.Location = new System.Drawing.Point(318, 107);
            this.untMinSlipThick.Name = "untMinSlipThick";
            this.untMinSlipThick.Size = new System.Drawing.Size(27, 12);
            this.untMinSlipThick.TabIndex = 8;
            this.untMinSlipThick.Text = "mm";
            this.untMinSlipThick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untMinSlipThick.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtMinSlipThick
            // 
            this.txtMinSlipThick.Location = new System.Drawing.Point(211, 102);
            this.txtMinSlipThick.Name = "txtMinSlipThick";
            this.txtMinSlipThick.Size = new System.Drawing.Size(100, 21);
            this.txtMinSlipThick.TabIndex = 7;
            this.txtMinSlipThick.Text = "1";
            this.txtMinSlipThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinSlipThick.TransValue = false;
            this.txtMinSlipThick.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtMinSlipThick.UnitValue = 1;
            this.txtMinSlipThick.valueTypeDouble = true;
            // 
            // txtSFTol
            // 
            this.txtSFTol.Location = new System.Drawing.Point(211, 74);
            this.txtSFTol.Name = "txtSFTol";
            this.txtSFTol.Size = new System.Drawing.Size(100, 21);
            this.txtSFTol.TabIndex = 5;
            this.txtSFTol.Text = "1";
            this.txtSFTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSFTol.TransValue = false;
            this.txtSFTol.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtSFTol.UnitValue = 1;
            this.txtSFTol.valueTypeDouble = true;
            // 
            // txtNumSlice
            // 
            this.txtNumSlice.Location = new System.Drawing.Point(211, 46);
            this.txtNumSlice.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtNumSlice.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNumSlice.Name = "txtNumSlice";
            this.txtNumSlice.Size = new System.Drawing.Size(100, 21);
            this.txtNumSlice.TabIndex = 3;
            this.txtNumSlice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumSlice.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // cmbAnalMethod
            // 
            this.cmbAnalMethod.DisplayMember = "strValue";
            this.cmbAnalMethod.DropDownHeight = 200;
            this.cmbAnalMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalMethod.FormattingEnabled = true;
            this.cmbAnalMethod.IntegralHeight = false;
            this.cmbAnalMethod.IsMeasuring = true;
            this.cmbAnalMethod.Location = new System.Drawing.Point(115, 20);
            this.cmbAnalMethod.Name = "cmbAnalMethod";
            this.cmbAnalMethod.Size = new System.Drawing.Size(230, 20);
            this.cmbAnalMethod.TabIndex = 1;
            this.cmbAnalMethod.ValueMember = "Key";
            this.cmbAnalMethod.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexCmbAnalMethod);
            // 
            // lblAnalMethod
            // 
            this.lblAnalMethod.AutoSize = true;
            this.lblAnalMethod.Location = new System.Drawing.Point(9, 25);
            this.lblAnalMethod.Name = "lblAnalMethod";
            this.lblAnalMethod.Size = new System.Drawing.Size(53, 12);
            this.lblAnalMethod.TabIndex = 0;
            this.lblAnalMethod.Text = "해석방법";
            // 
            // grpDirection
            // 
            this.grpDirection.Controls.Add(this.picRight);
            this.grpDirection.Controls.Add(this.picLeft);
            this.grpDirection.Controls.Add(this.rdoRight);
            this.grpDirection.Controls.Add(this.rdoLeft);
            this.grpDirection.Location = new System.Drawing.Point(11, 293);
            this.grpDirection.Name = "grpDirection";
            this.grpDirection.Size = new System.Drawing.Size(355, 82);
            this.grpDirection.TabIndex = 3;
            this.grpDirection.TabStop = false;
            this.grpDirection.Text = "사면방향";
            // 
            // picRight
            // 
            this.picRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picRight.Image = global::CymeVio.Properties.Resources.actl_lemRL_32;
            this.picRight.InitialImage = global::CymeVio.Properties.Resources.actl_lemRL_32;
            this.picRight.Location = new System.Drawing.Point(221, 42);
            this.picRight.Name = "picRight";
            this.picRight.Size = new System.Drawing.Size(45, 38);
            this.picRight.TabIndex = 3;
            this.picRight.TabStop = false;
            // 
            // picLeft
            // 
            this.picLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLeft.Image = global::CymeVio.Properties.Resources.actl_lemLR_32;
            this.picLeft.InitialImage = global::CymeVio.Properties.Resources.actl_lemLR_32;
            this.picLeft.Location = new System.Drawing.Point(60, 42);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(45, 38);
            this.picLeft.TabIndex = 2;
            this.picLeft.TabStop = false;
            // 
            // rdoRight
            // 
            this.rdoRight.AutoSize = true;
            this.rdoRight.Location = new System.Drawing.Point(176, 20);
            this.rdoRight.Name = "rdoRight";
            this.rdoRight.Size = new System.Drawing.Size(135, 16);
            this.rdoRight.TabIndex = 1;
            this.rdoRight.Text = "오른쪽에서 왼쪽방향";
            this.rdoRight.UseVisualStyleBackColor = true;
            // 
            // rdoLeft
            // 
            this.rdoLeft.AutoSize = true;
            this.rdoLeft.Checked = true;
            this.rdoLeft.Location = new System.Drawing.Point(11, 20);
            this.rdoLeft.Name = "rdoLeft";
            this.rdoLeft.Size = new System.Drawing.Size(139, 16);
            this.rdoLeft.TabIndex = 0;
            this.rdoLeft.TabStop = true;
            this.rdoLeft.Text = "왼쪽에서 오른쪽 방향";
            this.rdoLeft.UseVisualStyleBackColor = true;
            // 
            // grpAnlysis
            // 
            this.grpAnlysis.Controls.Add(this.panelSarma);
            this.grpAnlysis.Controls.Add(this.btnFunc);
            this.grpAnlysis.Controls.Add(this.lblFunc);
            this.grpAnlysis.Controls.Add(this.cmbAnalMethod);
            this.grpAnlysis.Controls.Add(this.lblAnalMethod);
            this.grpAnlysis.Location = new System.Drawing.Point(11, 13);
            this.grpAnlysis.Name = "grpAnlysis";
            this.grpAnlysis.Size = new System.Drawing.Size(355, 117);
            this.grpAnlysis.TabIndex = 7;
            this.grpAnlysis.TabStop = false;
            this.grpAnlysis.Text = "해석방법";
            // 
            // panelSarma
            // 
            this.panelSarma.Controls.Add(this.untBeta);
            this.panelSarma.Controls.Add(this.untAlpha);
            this.panelSarma.Controls.Add(this.unitTxtBeta);
            this.panelSarma.Controls.Add(this.unitTxtAlpha);
            this.panelSarma.Controls.Add(this.lblBeta);
            this.panelSarma.Controls.Add(this.lblAlpha);
            this.panelSarma.Enabled = false;
            this.panelSarma.Location = new System.Drawing.Point(11, 82);
            this.panelSarma.Name = "panelSarma";
            this.panelSarma.Size = new System.Drawing.Size(334, 27);
            this.panelSarma.TabIndex = 8;
            // 
            // untBeta
            // 
            this.untBeta.AutoSize = true;
            this.untBeta.Location = new System.Drawing.Point(297, 8);
            this.untBeta.Name = "untBeta";
            this.untBeta.Size = new System.Drawing.Size(27, 12);
            this.untBeta.TabIndex = 10;
            this.untBeta.Text = "Deg";
            this.untBeta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untBeta.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // untAlpha
            // 
            this.untAlpha.AutoSize = true;
            this.untAlpha.Location = new System.Drawing.Point(120, 8);
            this.untAlpha.Name = "untAlpha";
            this.untAlpha.Size = new System.Drawing.Size(47, 12);
            this.untAlpha.TabIndex = 9;
            this.untAlpha.Text = "kn/m^2";
            this.untAlpha.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untAlpha.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // unitTxtBeta
            // 
            this.unitTxtBeta.Location = new System.Drawing.Point(207, 3);
            this.unitTxtBeta.Name = "unitTxtBeta";
            this.unitTxtBeta.Size = new System.Drawing.Size(86, 21);
            this.unitTxtBeta.TabIndex = 9;
            this.unitTxtBeta.Text = "1";
            this.unitTxtBeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.unitTxtBeta.TransValue = false;
            this.unitTxtBeta.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.unitTxtBeta.UnitValue = 1;
            this.unitTxtBeta.valueTypeDouble = true;
            // 
            // unitTxtAlpha
            // 
            this.unitTxtAlpha.Location = new System.Drawing.Point(30, 3);
            this.unitTxtAlpha.Name = "unitTxtAlpha";
            this.unitTxtAlpha.Size = new System.Drawing.Size(86, 21);
            this.unitTxtAlpha.TabIndex = 8;
            this.unitTxtAlpha.Text = "1";
            this.unitTxtAlpha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.unitTxtAlpha.TransValue = false;
            this.unitTxtAlpha.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.unitTxtAlpha.UnitValue = 1;
            this.unitTxtAlpha.valueTypeDouble = true;
            // 
            // lblBeta
            // 
            this.lblBeta.AutoSize = true;
            this.lblBeta.Location = new System.Drawing.Point(186, 8);
            this.lblBeta.Name = "lblBeta";
            this.lblBeta.Size = new System.Drawing.Size(12, 12);
            this.lblBeta.TabIndex = 2;
            this.lblBeta.Text = "β";
            // 
            // lblAlpha
            // 
            this.lblAlpha.AutoSize = true;
            this.lblAlpha.Location = new System.Drawing.Point(10, 8);
            this.lblAlpha.Name = "lblAlpha";
            this.lblAlpha.Size = new System.Drawing.Size(13, 12);
            this.lblAlpha.TabIndex = 0;
            this.lblAlpha.Text = "α";
            // 
            // btnFunc
            // 
            this.btnFunc.Image = global::CymeVio.Properties.Resources.Function_16;
            this.btnFunc.Location = new System.Drawing.Point(319, 51);
            this.btnFunc.Name = "btnFunc";
            this.btnFunc.Size = new System.Drawing.Size(26, 23);
            this.btnFunc.TabIndex = 13;
            this.btnFunc.UseVisualStyleBackColor = true;
            // 
            // lblFunc
            // 
            this.lblFunc.AutoSize = true;
            this.lblFunc.Location = new System.Drawing.Point(9, 58);
            this.lblFunc.Name = "lblFunc";
            this.lblFunc.Size = new System.Drawing.Size(53, 12);
            this.lblFunc.TabIndex = 2;
            this.lblFunc.Text = "사용함수";
            // 
            // untInitWL
            // 
            this.untInitWL.AutoSize = true;
            this.untInitWL.Location = new System.Drawing.Point(209, 512);
            this.untInitWL.Name = "untInitWL";
            this.untInitWL.Size = new System.Drawing.Size(27, 12);
            this.untInitWL.TabIndex = 6;
            this.untInitWL.Text = "mm";
            this.untInitWL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untInitWL.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtInitWL
            // 
            this.txtInitWL.Location = new System.Drawing.Point(141, 507);
            this.txtInitWL.Name = "txtInitWL";
            this.txtInitWL.Size = new System.Drawing.Size(65, 21);
            this.txtInitWL.TabIndex = 5;
            this.txtInitWL.Text = "0";
            this.txtInitWL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInitWL.TransValue = false;
            this.txtInitWL.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtInitWL.UnitValue = 0;
            this.txtInitWL.valueTypeDouble = true;
            // 
            // chkPrintResult
            // 
            this.chkPrintResult.AutoSize = true;
            this.chkPrintResult.Location = new System.Drawing.Point(13, 486);
            this.chkPrintResult.Name = "chkPrintResult";
            this.chkPrintResult.Size = new System.Drawing.Size(128, 16);
            this.chkPrintResult.TabIndex = 8;
            this.chkPrintResult.Text = "결과파일 별도 출력";
            this.chkPrintResult.UseVisualStyleBackColor = true;
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Location = new System.Drawing.Point(13, 392);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(353, 23);
            this.btnAdvanced.TabIndex = 9;
            this.btnAdvanced.Text = "고급 옵션";
            this.btnAdvanced.UseVisualStyleBackColor = true;
            // 
            // AnalCtrlSlemPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.chkPrintResult);
            this.Controls.Add(this.grpAnlysis);
            this.Controls.Add(this.grpDirection);
            this.Controls.Add(this.untInitWL);
            this.Controls.Add(this.txtInitWL);
            this.Controls.Add(this.chkInitWL);
            this.Controls.Add(this.grpLoadSteps);
            this.Name = "AnalCtrlSlemPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new System.EventHandler(this.OnLoadForm);
            ((System.ComponentModel.ISupportInitialize)(this.txtConvMaxNum)).EndInit();
            this.grpLoadSteps.ResumeLayout(false);
            this.grpLoadSteps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumSlice)).EndInit();
            this.grpDirection.ResumeLayout(false);
            this.grpDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            this.grpAnlysis.ResumeLayout(false);
            this.grpAnlysis.PerformLayout();
            this.panelSarma.ResumeLayout(false);
            this.panelSarma.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 속성 ---------------------------------------------------------------

        /// <summary>
        /// 단면해석 제어변수
        /// </summary>
        public T_ACTL_BASE_CS ACTL
        {
            // Data2Dlg and Dlg2Data never touch this object, but OnLoadForm dereferences it, so it
            // must be non-null before the page first loads.
            get { return _actl; }
            set { _actl = value; }
        }

        /// <summary>
        /// 계산방법 제어변수
        /// </summary>
        public T_ACTL_SLEM_CS SLEM
        {
            // Data2Dlg, Dlg2Data and btnAdvanced_Click dereference this without a null check, so
            // it must be set before the page loads; Dlg2Data writes into this same object rather
            // than creating a new one.
            get { return _data; }
            set { _data = value; }
        }

        #endregion //속성

        #region 메서드 -------------------------------------------------------------

        /// <summary>
        /// 사용자 DragControl 생성
        /// </summary>
        private void CustomComponent()
        {
            // These two combos are created in code rather than in the designer, so their layout
            // lives here and each must be added to its container by hand.
            cmbInitWL = new WlfcComboBox(components);
            cmbFunc = new UlfcComboBox(components);

            cmbFunc.DisplayMember = "strValue";
            cmbFunc.DropDownHeight = 200;
            cmbFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFunc.FormattingEnabled = true;
            cmbFunc.IntegralHeight = false;
            cmbFunc.IsMeasuring = true;
            cmbFunc.Location = new System.Drawing.Point(115, 53);
            cmbFunc.Name = "cmbFunc";
            cmbFunc.Size = new System.Drawing.Size(196, 20);
            cmbFunc.TabIndex = 3;
            cmbFunc.ValueMember = "Key";

            // cmbFunc sits in grpAnlysis on the same row as btnFunc, while cmbInitWL below goes
            // straight onto the page beside txtInitWL.
            this.grpAnlysis.Controls.Add(this.cmbFunc);

            cmbInitWL.DisplayMember = "strValue";
            cmbInitWL.DropDownHeight = 200;
            cmbInitWL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbInitWL.FormattingEnabled = true;
            cmbInitWL.IntegralHeight = false;
            cmbInitWL.Location = new System.Drawing.Point(243, 507);
            cmbInitWL.Name = "cmbInitWL";
            cmbInitWL.Size = new System.Drawing.Size(125, 20);
            cmbInitWL.TabIndex = 7;
            cmbInitWL.ValueMember = "Key";
            // Wired before Data2Dlg runs, so the selection Data2Dlg makes in this combo already
            // raises the handler.
            cmbInitWL.SelectedIndexChanged += new EventHandler(cmbInitWL_SelectedIndexChanged);

            this.Controls.Add(this.cmbInitWL);

            btnFunc.Click += new EventHandler(btnFunc_Click);

            btnAdvanced.Click += new EventHandler(btnAdvanced_Click);
        }

        /// <summary>
        /// Resource 파일에서 텍스트를 읽어와 대화상자에 설정한다
        /// </summary>
        public void ApplyLanguage()
        {
            // grpAnlysis and lblAnalMethod share one resource id, so the group box and its method
            // label show the same text.
            grpAnlysis.Text = TM._LS("IDS_CMD_ANAL_METHOD");
            chkInitWL.Text = TM._LS("IDS_CMD_ANALCTRL_INIT_WL");
            lblConvMaxNum.Text = TM._LS("IDS_CMD_ANALCTRL_MAX_ITER");
            grpLoadSteps.Text = TM._LS("IDS_CMD_ANALCTRL_TRY_AND_ERROR");
            lblAnalMethod.Text = TM._LS("IDS_CMD_ANAL_METHOD");
            grpDirection.Text = TM._LS("IDS_CMD_ANALCTRL_DIRECTION");
            rdoRight.Text = TM._LS("IDS_CMD_ANALCTRL_RIGHT_TO_LEFT");
            rdoLeft.Text = TM._LS("IDS_CMD_ANALCTRL_LEFT_TO_RIGHT");
            lblMinSlipThick.Text = TM._LS("IDS_CMD_ANALCTRL_MIN_SLIP_THICK");
            lblSFTol.Text = TM._LS("IDS_CMD_ANALCTRL_SF_TOL");
            lblNumSlice.Text = TM._LS("IDS_CMD_ANALCTRL_NUM_SLICE");
            lblFunc.Text = TM._LS("IDS_SWX_USING_FUNCTION");
            btnAdvanced.Text = TM._LS("고급옵션", "IDS_SWX_ADVANCED_OPT");
            chkPrintResult.Text = TM._LS("IDS_SWX_PRINT_RESULT");
        }

        /// <summary>
        /// 계산방법 제어변수(T_ACTL_SLEM_CS)를 대화상자에 설정
        /// </summary>
        private void Data2Dlg()
        {
            // Selecting the method can raise SelectedIndexChanged, whose handler resets α, β and
            // the function selection, so the stored α, β and function key must be loaded after
            // this line.
            cmbAnalMethod.SetCurrentSelByKey((uint)SLEM.nAnalMethod);
            cmbFunc.SetCurSelByKey(SLEM.UlfcK);
            // α and β are loaded for every method; for non-Sarma methods they sit in the disabled
            // panel.
            unitTxtAlpha.SetValue(SLEM.dAlpha);
            unitTxtBeta.SetValue(SLEM.dBeta);

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside 1..10000. Only the
            // lower end is clamped here: 0 or a negative value is shown as 1, but a stored 20000
            // still throws.
            txtConvMaxNum.Value = SLEM.nConvMaxNum < 1 ? 1 : SLEM.nConvMaxNum;
            txtNumSlice.Value = SLEM.nNumSlice < 1 ? 1 : SLEM.nNumSlice;
            txtSFTol.SetValue(SLEM.dSFTol);
            txtMinSlipThick.SetValue(SLEM.dMinSlipThick);

            // In stage analysis the initial water level is always off, and Dlg2Data saves it as
            // false, 0 and key 0.
            if (_isStage) // 단계해석에서는 해석지반조건 탭으로 통합되어서 비활성화
            {
                chkInitWL.Checked = false;
                chkInitWL.Enabled = false;
                txtInitWL.SetValue(0);
            }
            else
            {
                chkInitWL.Checked = SLEM.bInitWL;
                txtInitWL.SetValue(SLEM.dInitWL);
                // Changing this selection can run cmbInitWL_SelectedIndexChanged, which enables
                // the inputs whatever the checkbox says. The SetEnableInitWater call at the end of
                // this method restores the state from bInitWL.
                cmbInitWL.SetCurrentSelByKey(SLEM.WlfcK);
            }

            rdoLeft.Checked = (SLEM.nLeftRight == 0);
            rdoRight.Checked = (SLEM.nLeftRight == 1);

            // 결과파일 출력 여부
            chkPrintResult.Checked = SLEM.bPrintResult;

            // 비활성 처리
            SetEnableInitWater(!_isStage && SLEM.bInitWL);
        }

        /// <summary>
        /// 대화상자 입력값들을 계산방법 제어변수(T_ACTL_SLEM_CS)에 입력
        /// </summary>
        /// <returns>성공여부</returns>
        public bool Dlg2Data()
        {
            // The combo key is the E_METHOD_TYPE position, so choosing Spencer stores 4 and Sarma
            // stores 6.
            SLEM.nAnalMethod = (int)cmbAnalMethod.GetCurSelKey();
            // α and β are saved for every method, even while panelSarma is disabled, so non-Sarma
            // analyses still carry whatever the boxes show.
            SLEM.dAlpha = unitTxtAlpha.GetValue();
            SLEM.dBeta = unitTxtBeta.GetValue();

            // The function key is written only for Morgenstern-Price. Any other method keeps the
            // previously stored UlfcK.
            if (SLEM.nAnalMethod == (int)E_METHOD_TYPE._MORGENSTERN_PRICE)
            {
                SLEM.UlfcK = cmbFunc.GetCurFuncKey();
            }

            // Value already lies within 1..10000 because the control enforces its Minimum and
            // Maximum, so the int cast cannot overflow.
            SLEM.nConvMaxNum = (int)txtConvMaxNum.Value;
            SLEM.nNumSlice = (int)txtNumSlice.Value;
            SLEM.dSFTol = txtSFTol.GetValue();
            SLEM.dMinSlipThick = txtMinSlipThick.GetValue();

            if (_isStage)
            {
                // 단계해석에서는 해석지반조건 탭으로 통합되어서 비활성화
                SLEM.bInitWL = false;
                SLEM.dInitWL = 0;
                SLEM.WlfcK = 0;
            }
            else
            {
                SLEM.bInitWL = chkInitWL.Checked;
                // Example: checkbox on, typed 2.5 and function key 0 store bInitWL true and
                // dInitWL 2.5; the same input with key 3 stores dInitWL 0.
                SLEM.dInitWL = txtInitWL.GetValue();
                SLEM.WlfcK = (uint)cmbInitWL.GetCurSelKey();

                // A nonzero water-level function key means the function supplies the level, so the
                // typed level is stored as 0. Key 0 keeps the typed value.
                if (SLEM.WlfcK != 0)
                {
                    SLEM.dInitWL = 0;
                }
            }

            // Left-to-right is stored as 0 (_SURF_LENGTH) and right-to-left as 1 (_SLICE_WIDTH),
            // matching the 0/1 tests in Data2Dlg. A stored value other than 0 or 1 leaves both
            // radio buttons unchecked, and saving then writes 1.
            SLEM.nLeftRight = rdoLeft.Checked ? (int)E_SLOPE_DIR._SURF_LENGTH : (int)E_SLOPE_DIR._SLICE_WIDTH;

            // 결과파일 출력 여부
            SLEM.bPrintResult = chkPrintResult.Checked;

            // Every path returns true, so callers cannot see a failed conversion here.
            return true;
        }

        /// <summary>
        /// 초기수위 입력 컨트롤 활성화/비활성화
        /// </summary>
        private void SetEnableInitWater(bool bEnable)
        {
            // Example: bEnable false disables all three controls whatever the key; bEnable true
            // with key 0 enables all three; bEnable true with key 2 enables only the combo.
            cmbInitWL.Enabled = bEnable;
            // The typed level and its unit label are enabled only when no water-level function is
            // chosen (key 0), which is the same rule Dlg2Data uses when saving.
            txtInitWL.Enabled = untInitWL.Enabled = bEnable && cmbInitWL.GetCurSelKey() == 0;
        }

        #endregion //메서드

        #region 이벤트 핸들러 ------------------------------------------------------

        private void OnLoadForm(object sender, EventArgs e)
        {
            // The base control object is marked as a SLEM analysis every time the page loads,
            // whether or not Dlg2Data is ever called.
            ACTL.nActlType = (uint)D_ACTL_TYPE._SLEM;

            // The designer left every unit control at _NONE; the real unit types are set here,
            // each text box paired with its unit label, and txtSFTol stays _NONE.
            txtSFTol.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            txtMinSlipThick.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untMinSlipThick.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            txtInitWL.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untInitWL.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            unitTxtAlpha.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            untAlpha.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            unitTxtBeta.SetUnitType(gdbAdapter.D_UNITSYS._DEGREE);
            untBeta.SetUnitType(gdbAdapter.D_UNITSYS._DEGREE);

            cmbFunc.Initialize();
            cmbInitWL.Initialize();

            cmbAnalMethod.ResetItem();
            // Only six of the eleven E_METHOD_TYPE members are offered; _PERTURBATIONS and the
            // four later Fellenius members never appear in this list.
            cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._BISHOP, "Bishop");
            cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._FELLENIUS, "Fellenius");
            cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._JANBU, "Janbu");
            cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._SPENCER, "Spencer");
            cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._MORGENSTERN_PRICE, "Morgenstern-Price");
            cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._SARMA, "Sarma (Vertical Slice)");

            // This runs after the method list is filled and both function combos are initialized,
            // so the key lookups in Data2Dlg can find their items.
            Data2Dlg();
        }

        private void OnInitWLChecked(object sender, EventArgs e)
        {
            // Checking the box enables the combo and, when its key is 0, the typed level;
            // unchecking disables all three.
            SetEnableInitWater(chkInitWL.Checked);
        }

        private void cmbInitWL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler always passes true. It relies on the combo being enabled only while the
            // initial water level is enabled.
            SetEnableInitWater(true);
        }

        private void OnSelectedIndexCmbAnalMethod(object sender, EventArgs e)
        {
            // The key is cast straight back to the enum, so the keys added in OnLoadForm and the
            // E_METHOD_TYPE positions must stay in step.
            E_METHOD_TYPE method = (E_METHOD_TYPE)cmbAnalMethod.GetCurSelKey();
            panelSarma.Enabled = (method == E_METHOD_TYPE._SARMA);

            // Choosing Sarma always replaces α and β with the defaults of a new T_ACTL_SLEM_CS,
            // which discards any typed values. Any other method puts the function combo back on
            // its first item.
            if (panelSarma.Enabled)
            {
                var defSlem = new T_ACTL_SLEM_CS();
                unitTxtAlpha.SetValue(defSlem.dAlpha);
                unitTxtBeta.SetValue(defSlem.dBeta);
            }
            else
            {
                // This runs for every non-Sarma method, Morgenstern-Price included, so each change
                // of method discards the chosen function.
                cmbFunc.SelectedIndex = 0;
            }

            // This enable condition matches the one Dlg2Data uses to decide whether UlfcK is
            // saved.
            cmbFunc.Enabled = btnFunc.Enabled = (method == E_METHOD_TYPE._MORGENSTERN_PRICE);
            // Fellenius-type methods give the factor of safety without iteration, so the iteration
            // limit and tolerance have no effect and are disabled.
            lblConvMaxNum.Enabled = txtConvMaxNum.Enabled = lblSFTol.Enabled = txtSFTol.Enabled =
                method != E_METHOD_TYPE._FELLENIUS &&
                method != E_METHOD_TYPE._FELLENIUS_LOAD &&
                method != E_METHOD_TYPE._FELLENIUS_RIVER &&
                method != E_METHOD_TYPE._FELLENIUS_EMBANK &&
                method != E_METHOD_TYPE._MOD_FELLENIUS_EMBANK;
        }

        private void btnFunc_Click(object sender, EventArgs e)
        {
            // The dialog's result is ignored, and nothing on this page or in SLEM is changed here.
            using (var dlg = new UserDefinedLEMFunction())
            {
                dlg.ShowDialog();
            }
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            using (var dlg = new AdvancedLemDlg())
            {
                // The dialog receives _data by ref. It may replace the object, and SLEM then returns
                // the replaced instance. Cancelling leaves _data untouched.
                dlg.Data2Dlg(_data);

                // Returning inside the using block still disposes the dialog.
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                // After this, SLEM returns the object the dialog handed back, but the page's own
                // controls are not reloaded from it.
                dlg.Dlg2Data(ref _data);
            }
        }

        #endregion //이벤트 핸들러

        #region 열거형정의 ---------------------------------------------------------

        /// <summary>
        /// The members map to nLeftRight as 0 = left to right and 1 = right to left.
        /// </summary>
        enum E_SLOPE_DIR
        {
            _SURF_LENGTH,   // 지표면길이
            _SLICE_WIDTH    // 절편폭
        }

        /// <summary>
        /// The position of each member is the number stored in nAnalMethod and used as the combo
        /// key, for example _BISHOP = 0, _JANBU = 3, _SARMA = 6. Inserting a member shifts every
        /// later value.
        /// </summary>
        enum E_METHOD_TYPE
        {
            _BISHOP,			    // 비숍방법
            _FELLENIUS,		    // 펠레니우스방법
            _PERTURBATIONS,        // Perturbation Technique
            _JANBU,			        // 잔부방법
            _SPENCER,			    // 스펜서방법
            _MORGENSTERN_PRICE,    // 모르겐스턴 - 프라이스방법
            _SARMA,			        // 사르마방법
            _FELLENIUS_LOAD,       // FELLENIUS METHOD (FEM Load)
            _FELLENIUS_RIVER,      // FELLENIUS METHOD (River Load)
            _FELLENIUS_EMBANK,     // FELLENIUS METHOD (Embank Load)
            _MOD_FELLENIUS_EMBANK	// MODIFY FELLENIUS METHOD (Embank Load)
        }

        #endregion //열거형정의
    }
}
