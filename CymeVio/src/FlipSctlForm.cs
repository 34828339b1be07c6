/*
 * Edits one T_SCTL_CS settings object in a two-tab dialog. The first tab holds analysis control:
 * time loop, integration method, convergence, mass matrix and water level. The second holds output
 * control: fifteen result rows, each with a checkbox, an interval box and an output-medium combo.
 * The constructor builds the controls and applies localized text; on Load, InitCtrls sets unit
 * types and fills the key-based combos, then Data2Dlg copies SctlData into the controls and
 * derives every enabled state from the loaded checkboxes. OK runs Dlg2Data to write every control
 * back into the same object and closes with DialogResult.OK; Cancel closes without writing. edtALP
 * is shared by dALP and dP, and _isChangedALP decides whether switching integration method may
 * overwrite it with a default.
 */
namespace CymeVio
{
    using gdbAdapter;
    using GTS2D_adp;
    using MLib;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Overrides four SFormBase hooks: ApplyLanguage, InitCtrls, Data2Dlg and Dlg2Data. The form
    /// itself calls them in a fixed order: ApplyLanguage from the constructor, the next two from
    /// OnLoadForm, and the last from OnClickedBtnOK.
    /// </summary>
    public class FlipSctlForm : SFormBase
    {
        /// <summary>
        /// Starts as a fresh instance so SctlData is never null if the caller does not assign one.
        /// Dlg2Data assigns through SctlData.Actl and SctlData.Octl, which compiles only if this
        /// type is a reference type, so the caller's own object is updated in place.
        /// </summary>
        private gdbAdapter.T_SCTL_CS _sctlD = new gdbAdapter.T_SCTL_CS();
        /// <summary>
        /// InitializeComponent must run first because ApplyLanguage assigns Text on controls that
        /// only exist after it. No combo holds items yet at this point; those are filled on Load.
        /// </summary>
        public FlipSctlForm()
        {            
            InitializeComponent();
            this.ApplyLanguage();
        }
        #region components Object 
        /// <summary>
        /// Every custom control built with this.components is registered here, so disposing the
        /// container in Dispose also releases them.
        /// </summary>
        private IContainer components = null;
        private TabControl tabSctl;
        private TabPage tabActl;
        private TabPage tabOctl;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox grpWaterLevel;
        private UnitLable untWaterDensity;
        private Label lblWaterDensity;
        private UnitText edtWaterDensity;
        private CheckBox chkUseWaterDensity;
        private CheckBox chkDrain;
        private WlfcComboBox cmbWlfc;
        private UnitLable untInitWL;
        private UnitText edtInitWL;
        private CheckBox chkInitWL;
        private GroupBox grpMatrix;
        private Label lblBeta;
        private CheckBox chkRayleigh;
        private Label lblAlpha;
        private Label lblDensMatrix;
        private UnitText edtBeta;
        private MComboBoxStrNData cmbDensMatrix;
        private UnitText edtAlpha;
        private GroupBox grpConv;
        private Label lblForcNormRatio;
        private UnitText edtForcNormRatio;
        private Label lblForcNorm;
        private Label lblConvergence;
        private MComboBoxStrNData cmbConvergence;
        private Label lblConvRef;
        private UnitText edtForcNorm;
        private Label lblMaxIteration;
        private UnitText edtMaxIteration;
        private GroupBox grpLoop;
        private Label lblDLT;
        private Label lblALP;
        private UnitText edtDLT;
        private UnitText edtALP;
        private MComboBoxStrNData cmbIntgMethod;
        private Label lblIntgMethod;
        private Label lblStep;
        private Label lblIncTime;
        private UnitText edtStep;
        private UnitText edtIncTime;
        private GroupBox groupBox5;
        private MComboBoxStrNData cmbDPRM;
        private MComboBoxStrNData cmbDPRS;
        private MComboBoxStrNData cmbSSMN;
        private MComboBoxStrNData cmbSSMX;
        private MComboBoxStrNData cmbSTSM;
        private MComboBoxStrNData cmbSTRS;
        private MComboBoxStrNData cmbSNMN;
        private MComboBoxStrNData cmbSNMX;
        private MComboBoxStrNData cmbSTNM;
        private MComboBoxStrNData cmbSTRN;
        private MComboBoxStrNData cmbREAC;
        private MComboBoxStrNData cmbDSPM;
        private MComboBoxStrNData cmbDISP;
        private CheckBox chkDPRM;
        private CheckBox chkDPRS;
        private CheckBox chkSSMN;
        private CheckBox chkSSMX;
        private CheckBox chkSTSM;
        private CheckBox chkSTRS;
        private UnitText edtDPRM;
        private UnitText edtDPRS;
        private UnitText edtSSMN;
        private UnitText edtSSMX;
        private UnitText edtSTSM;
        private UnitText edtSTRS;
        private CheckBox chkSNMN;
        private CheckBox chkSNMX;
        private CheckBox chkSTNM;
        private CheckBox chkSTRN;
        private CheckBox chkREAC;
        private CheckBox chkDSPM;
        private CheckBox chkDISP;
        private UnitText edtSNMN;
        private UnitText edtSNMX;
        private UnitText edtSTNM;
        private UnitText edtSTRN;
        private UnitText edtREAC;
        private UnitText edtDSPM;
        private Label lblOutNum;
        private Label lblOutStep;
        private UnitText edtDISP;
        private CheckBox chkIAABB;
        private MComboBoxStrNData cmbPRSM;
        private MComboBoxStrNData cmbPRES;
        private CheckBox chkPRSM;
        private CheckBox chkPRES;
        private UnitText edtPRSM;
        private UnitText edtPRES;
        private CheckBox chkKw;
        private UnitLable untKwDensity;
        private Label lblKwDensity;
        private UnitText edtKwDensity;
        private GroupBox grpSSST;
        private ComboBox cmbP;
        private Label lblP;
        private UnitText txtP_3;
        private Label lblP_3;
        private UnitText txtP_2;
        private Label lblP_2;
        private UnitText txtP_1;
        private Label lblP_1;
        private GroupBox grpSSLQ;
        private UnitText txtQ_2;
        private Label lblQ_2;
        private UnitText txtQ_1;
        private Label lblQ_1;
        private ComboBox cmbQ;
        private Label lblQ;

        #endregion
        /// <summary>
        /// Releases the component container only on an explicit dispose (disposing true), then lets
        /// the base form release the standard controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }        

        /// <summary>
        /// Designer layout. It creates the controls, nests them in the two tab pages and group
        /// boxes, and wires the handlers: Click on the checkboxes, SelectedIndexChanged on
        /// cmbIntgMethod, cmbWlfc, cmbP and cmbQ, TextChanged on edtALP, and Load on the form. cmbP
        /// ("2", "3") and cmbQ ("1", "2") are the only combos given fixed items here. Their
        /// index-to-order mapping is relied on by Data2Dlg and Dlg2Data. The Korean designer texts
        /// are replaced by ApplyLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tabSctl = new TabControl();
            this.tabActl = new TabPage();
            this.chkIAABB = new CheckBox();
            this.grpWaterLevel = new GroupBox();
            this.cmbWlfc = new GTS2D_adp.WlfcComboBox(this.components);
            this.untKwDensity = new GTS2D_adp.UnitLable(this.components);
            this.lblKwDensity = new Label();
            this.edtKwDensity = new GTS2D_adp.UnitText(this.components);
            this.chkInitWL = new CheckBox();
            this.untWaterDensity = new GTS2D_adp.UnitLable(this.components);
            this.lblWaterDensity = new Label();
            this.edtWaterDensity = new GTS2D_adp.UnitText(this.components);
            this.chkUseWaterDensity = new CheckBox();
            this.chkKw = new CheckBox();
            this.chkDrain = new CheckBox();
            this.untInitWL = new GTS2D_adp.UnitLable(this.components);
            this.edtInitWL = new GTS2D_adp.UnitText(this.components);
            this.grpMatrix = new GroupBox();
            this.lblBeta = new Label();
            this.chkRayleigh = new CheckBox();
            this.lblAlpha = new Label();
            this.lblDensMatrix = new Label();
            this.edtBeta = new GTS2D_adp.UnitText(this.components);
            this.cmbDensMatrix = new MLib.MComboBoxStrNData(this.components);
            this.edtAlpha = new GTS2D_adp.UnitText(this.components);
            this.grpConv = new GroupBox();
            this.lblForcNormRatio = new Label();
            this.edtForcNormRatio = new GTS2D_adp.UnitText(this.components);
            this.lblForcNorm = new Label();
            this.lblConvergence = new Label();
            this.cmbConvergence = new MLib.MComboBoxStrNData(this.components);
            this.lblConvRef = new Label();
            this.edtForcNorm = new GTS2D_adp.UnitText(this.components);
            this.lblMaxIteration = new Label();
            this.edtMaxIteration = new GTS2D_adp.UnitText(this.components);
            this.grpLoop = new GroupBox();
            this.grpSSLQ = new GroupBox();
            this.txtQ_2 = new GTS2D_adp.UnitText(this.components);
            this.lblQ_2 = new Label();
            this.txtQ_1 = new GTS2D_adp.UnitText(this.components);
            this.lblQ_1 = new Label();
            this.cmbQ = new ComboBox();
            this.lblQ = new Label();
            this.grpSSST = new GroupBox();
            this.txtP_3 = new GTS2D_adp.UnitText(this.components);
            this.lblP_3 = new Label();
            this.txtP_2 = new GTS2D_adp.UnitText(this.components);
            this.lblP_2 = new Label();
            this.txtP_1 = new GTS2D_adp.UnitText(this.components);
            this.lblP_1 = new Label();
            this.cmbP = new ComboBox();
            this.lblP = new Label();
            this.lblDLT = new Label();
            this.lblALP = new Label();
            this.edtDLT = new GTS2D_adp.UnitText(this.components);
            this.edtALP = new GTS2D_adp.UnitText(this.components);
            this.cmbIntgMethod = new MLib.MComboBoxStrNData(this.components);
            this.lblIntgMethod = new Label();
            this.lblStep = new Label();
            this.lblIncTime = new Label();
            this.edtStep = new GTS2D_adp.UnitText(this.components);
            this.edtIncTime = new GTS2D_adp.UnitText(this.components);
            this.tabOctl = new TabPage();
            this.groupBox5 = new GroupBox();
            this.cmbPRSM = new MLib.MComboBoxStrNData(this.components);
            this.cmbPRES = new MLib.MComboBoxStrNData(this.components);
            this.chkPRSM = new CheckBox();
            this.chkPRES = new CheckBox();
            this.edtPRSM = new GTS2D_adp.UnitText(this.components);
            this.edtPRES = new GTS2D_adp.UnitText(this.components);
            this.cmbDPRM = new MLib.MComboBoxStrNData(this.components);
            this.cmbDPRS = new MLib.MComboBoxStrNData(this.components);
            this.cmbSSMN = new MLib.MComboBoxStrNData(this.components);
            this.cmbSSMX = new MLib.MComboBoxStrNData(this.components);
            this.cmbSTSM = new MLib.MComboBoxStrNData(this.components);
            this.cmbSTRS = new MLib.MComboBoxStrNData(this.components);
            this.cmbSNMN = new MLib.MComboBoxStrNData(this.components);
            this.cmbSNMX = new MLib.MComboBoxStrNData(this.components);
            this.cmbSTNM = new MLib.MComboBoxStrNData(this.components);
            this.cmbSTRN = new MLib.MComboBoxStrNData(this.components);
            this.cmbREAC = new MLib.MComboBoxStrNData(this.components);
            this.cmbDSPM = new MLib.MComboBoxStrNData(this.components);
            this.cmbDISP = new MLib.MComboBoxStrNData(this.components);
            this.chkDPRM = new CheckBox();
            this.chkDPRS = new CheckBox();
            this.chkSSMN = new CheckBox();
            this.chkSSMX = new CheckBox();
            this.chkSTSM = new CheckBox();
            this.chkSTRS = new CheckBox();
            this.edtDPRM = new GTS2D_adp.UnitText(this.components);
            this.edtDPRS = new GTS2D_adp.UnitText(this.components);
            this.edtSSMN = new GTS2D_adp.UnitText(this.components);
            this.edtSSMX = new GTS2D_adp.UnitText(this.components);
            this.edtSTSM = new GTS2D_adp.UnitText(this.components);
            this.edtSTRS = new GTS2D_adp.UnitText(this.components);
            this.chkSNMN = new CheckBox();
            this.chkSNMX = new CheckBox();
            this.chkSTNM = new CheckBox();
            this.chkSTRN = new CheckBox();
            this.chkREAC = new CheckBox();
            this.chkDSPM = new CheckBox();
            this.chkDISP = new CheckBox();
            this.edtSNMN = new GTS2D_adp.UnitText(this.components);
            this.edtSNMX = new GTS2D_adp.UnitText(this.components);
            this.edtSTNM = new GTS2D_adp.UnitText(this.components);
            this.edtSTRN = new GTS2D_adp.UnitText(this.components);
            this.edtREAC = new GTS2D_adp.UnitText(this.components);
            this.edtDSPM = new GTS2D_adp.UnitText(this.components);
            this.lblOutNum = new Label();
            this.lblOutStep = new Label();
            this.edtDISP = new GTS2D_adp.UnitText(this.components);
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.tabSctl.SuspendLayout();
            this.tabActl.SuspendLayout();
            this.grpWaterLevel.SuspendLayout();
            this.grpMatrix.SuspendLayout();
            this.grpConv.SuspendLayout();
            this.grpLoop.SuspendLayout();
            this.grpSSLQ.SuspendLayout();
            this.grpSSST.SuspendLayout();
            this.tabOctl.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            this.tabSctl.Controls.Add(this.tabActl);
            this.tabSctl.Controls.Add(this.tabOctl);
            this.tabSctl.Location = new System.Drawing.Point(12, 13);
            this.tabSctl.Name = "tabSctl";
            this.tabSctl.SelectedIndex = 0;
            this.tabSctl.Size = new System.Drawing.Size(431, 669);
            this.tabSctl.TabIndex = 0;
            this.tabActl.BackColor = System.Drawing.SystemColors.Control;
            this.tabActl.Controls.Add(this.chkIAABB);
            this.tabActl.Controls.Add(this.grpWaterLevel);
            this.tabActl.Controls.Add(this.grpMatrix);
            this.tabActl.Controls.Add(this.grpConv);
            this.tabActl.Controls.Add(this.grpLoop);
            this.tabActl.Location = new System.Drawing.Point(4, 22);
            this.tabActl.Name = "tabActl";
            this.tabActl.Padding = new System.Windows.Forms.Padding(3);
            this.tabActl.Size = new System.Drawing.Size(423, 643);
            this.tabActl.TabIndex = 0;
            this.tabActl.Text = "해석제어";
            // 
            // chkIAABB
            // 
            this.chkIAABB.AutoSize = true;
            this.chkIAABB.Location = new System.Drawing.Point(6, 620);
            this.chkIAABB.Name = "chkIAABB";
            this.chkIAABB.Size = new System.Drawing.Size(88, 16);
            this.chkIAABB.TabIndex = 4;
            this.chkIAABB.Text = "AA,BB 사용";
            this.chkIAABB.UseVisualStyleBackColor = true;
            // 
            // grpWaterLevel
            // 
            this.grpWaterLevel.Controls.Add(this.untKwDensity);
            this.grpWaterLevel.Controls.Add(this.lblKwDensity);
            this.grpWaterLevel.Controls.Add(this.edtKwDensity);
            this.grpWaterLevel.Controls.Add(this.chkInitWL);
            this.grpWaterLevel.Controls.Add(this.untWaterDensity);
            this.grpWaterLevel.Controls.Add(this.lblWaterDensity);
            this.grpWaterLevel.Controls.Add(this.edtWaterDensity);
            this.grpWaterLevel.Controls.Add(this.chkUseWaterDensity);
            this.grpWaterLevel.Controls.Add(this.chkKw);
            this.grpWaterLevel.Controls.Add(this.chkDrain);
            this.grpWaterLevel.Controls.Add(this.untInitWL);
            this.grpWaterLevel.Controls.Add(this.edtInitWL);
            this.grpWaterLevel.Controls.Add(this.cmbWlfc);
            this.grpWaterLevel.Location = new System.Drawing.Point(6, 453);
            this.grpWaterLevel.Name = "grpWaterLevel";
            this.grpWaterLevel.Size = new System.Drawing.Size(411, 162);
            this.grpWaterLevel.TabIndex = 3;
            this.grpWaterLevel.TabStop = false;
            // 
            // untKwDensity
            // 
            this.untKwDensity.AutoSize = true;
            this.untKwDensity.Location = new System.Drawing.Point(233, 138);
            this.untKwDensity.Name = "untKwDensity";
            this.untKwDensity.Size = new System.Drawing.Size(65, 12);
            this.untKwDensity.TabIndex = 11;
            this.untKwDensity.Text = "tonf/mm^3";
            this.untKwDensity.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // lblKwDensity
            // 
            this.lblKwDensity.AutoSize = true;
            this.lblKwDensity.Location = new System.Drawing.Point(30, 138);
            this.lblKwDensity.Name = "lblKwDensity";
            this.lblKwDensity.Size = new System.Drawing.Size(69, 12);
            this.lblKwDensity.TabIndex = 9;
            this.lblKwDensity.Text = "간극수 밀도";
            // 
            // edtKwDensity
            // 
            this.edtKwDensity.Location = new System.Drawing.Point(156, 134);
            this.edtKwDensity.Name = "edtKwDensity";
            this.edtKwDensity.Size = new System.Drawing.Size(69, 21);
            this.edtKwDensity.TabIndex = 10;
            this.edtKwDensity.TextAlign = HorizontalAlignment.Right;
            this.edtKwDensity.TransValue = true;
            this.edtKwDensity.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtKwDensity.UnitValue = 0;
            this.edtKwDensity.valueTypeDouble = true;
            // 
            // chkInitWL
            // 
            this.chkInitWL.AutoSize = true;
            this.chkInitWL.BackColor = System.Drawing.SystemColors.Control;
            this.chkInitWL.Location = new System.Drawing.Point(8, 0);
            this.chkInitWL.Name = "chkInitWL";
            this.chkInitWL.Size = new System.Drawing.Size(72, 16);
            this.chkInitWL.TabIndex = 0;
            this.chkInitWL.Text = "수위조건";
            this.chkInitWL.UseVisualStyleBackColor = false;
            this.chkInitWL.Click += new System.EventHandler(this.OnClickedChkInitWL);
            // 
            // cmbWlfc
            // 

            this.cmbWlfc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWlfc.FormattingEnabled = true;
            this.cmbWlfc.IsMeasuring = true;
            this.cmbWlfc.Location = new System.Drawing.Point(156, 24);
            this.cmbWlfc.Name = "cmbWlfc";
            this.cmbWlfc.Size = new System.Drawing.Size(242, 20);
            this.cmbWlfc.TabIndex = 3;
            this.cmbWlfc.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbWlfc);
            // 
            // untWaterDensity
            // 
            this.untWaterDensity.AutoSize = true;
            this.untWaterDensity.Location = new System.Drawing.Point(233, 97);
            this.untWaterDensity.Name = "untWaterDensity";
            this.untWaterDensity.Size = new System.Drawing.Size(65, 12);
            this.untWaterDensity.TabIndex = 8;
            this.untWaterDensity.Text = "tonf/mm^3";
            this.untWaterDensity.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // lblWaterDensity
            // 
            this.lblWaterDensity.AutoSize = true;
            this.lblWaterDensity.Location = new System.Drawing.Point(30, 97);
            this.lblWaterDensity.Name = "lblWaterDensity";
            this.lblWaterDensity.Size = new System.Drawing.Size(69, 12);
            this.lblWaterDensity.TabIndex = 6;
            this.lblWaterDensity.Text = "간극수 밀도";
            // 
            // edtWaterDensity
            // 
            this.edtWaterDensity.Location = new System.Drawing.Point(156, 93);
            this.edtWaterDensity.Name = "edtWaterDensity";
            this.edtWaterDensity.Size = new System.Drawing.Size(69, 21);
            this.edtWaterDensity.TabIndex = 7;
            this.edtWaterDensity.TextAlign = HorizontalAlignment.Right;
            this.edtWaterDensity.TransValue = true;
            this.edtWaterDensity.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtWaterDensity.UnitValue = 0;
            this.edtWaterDensity.valueTypeDouble = true;
            // 
            // chkUseWaterDensity
            // 
            this.chkUseWaterDensity.AutoSize = true;
            this.chkUseWaterDensity.Location = new System.Drawing.Point(13, 76);
            this.chkUseWaterDensity.Name = "chkUseWaterDensity";
            this.chkUseWaterDensity.Size = new System.Drawing.Size(204, 16);
            this.chkUseWaterDensity.TabIndex = 5;
            this.chkUseWaterDensity.Text = "지하수면 이하에 수중중량을 사용";
            this.chkUseWaterDensity.UseVisualStyleBackColor = true;
            this.chkUseWaterDensity.Click += new System.EventHandler(this.OnClickedChkWaterDensity);
            // 
            // chkKw
            // 
            this.chkKw.AutoSize = true;
            this.chkKw.Location = new System.Drawing.Point(13, 117);
            this.chkKw.Name = "chkKw";
            this.chkKw.Size = new System.Drawing.Size(100, 16);
            this.chkKw.TabIndex = 4;
            this.chkKw.Text = "투수조건 고려";
            this.chkKw.UseVisualStyleBackColor = true;
            this.chkKw.Click += new System.EventHandler(this.OnClickedChkKw);
            // 
            // chkDrain
            // 
            this.chkDrain.AutoSize = true;
            this.chkDrain.Location = new System.Drawing.Point(13, 53);
            this.chkDrain.Name = "chkDrain";
            this.chkDrain.Size = new System.Drawing.Size(112, 16);
            this.chkDrain.TabIndex = 4;
            this.chkDrain.Text = "비배수조건 고려";
            this.chkDrain.UseVisualStyleBackColor = true;
            // 
            // untInitWL
            // 
            this.untInitWL.AutoSize = true;
            this.untInitWL.Location = new System.Drawing.Point(86, 28);
            this.untInitWL.Name = "untInitWL";
            this.untInitWL.Size = new System.Drawing.Size(27, 12);
            this.untInitWL.TabIndex = 2;
            this.untInitWL.Text = "mm";
            this.untInitWL.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // edtInitWL
            // 
            this.edtInitWL.Location = new System.Drawing.Point(13, 24);
            this.edtInitWL.Name = "edtInitWL";
            this.edtInitWL.Size = new System.Drawing.Size(68, 21);
            this.edtInitWL.TabIndex = 1;
            this.edtInitWL.TextAlign = HorizontalAlignment.Right;
            this.edtInitWL.TransValue = true;
            this.edtInitWL.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtInitWL.UnitValue = 0;
            this.edtInitWL.valueTypeDouble = true;
            // 
            // grpMatrix
            // 
            this.grpMatrix.Controls.Add(this.lblBeta);
            this.grpMatrix.Controls.Add(this.chkRayleigh);
            this.grpMatrix.Controls.Add(this.lblAlpha);
            this.grpMatrix.Controls.Add(this.lblDensMatrix);
            this.grpMatrix.Controls.Add(this.edtBeta);
            this.grpMatrix.Controls.Add(this.cmbDensMatrix);
            this.grpMatrix.Controls.Add(this.edtAlpha);
            this.grpMatrix.Location = new System.Drawing.Point(6, 370);
            this.grpMatrix.Name = "grpMatrix";
            this.grpMatrix.Size = new System.Drawing.Size(411, 77);
            this.grpMatrix.TabIndex = 2;
            this.grpMatrix.TabStop = false;
            this.grpMatrix.Text = "질량행렬";
            // 
            // lblBeta
            // 
            this.lblBeta.AutoSize = true;
            this.lblBeta.Location = new System.Drawing.Point(303, 52);
            this.lblBeta.Name = "lblBeta";
            this.lblBeta.Size = new System.Drawing.Size(12, 12);
            this.lblBeta.TabIndex = 5;
            this.lblBeta.Text = "β";
            // 
            // chkRayleigh
            // 
            this.chkRayleigh.AutoSize = true;
            this.chkRayleigh.Location = new System.Drawing.Point(13, 50);
            this.chkRayleigh.Name = "chkRayleigh";
            this.chkRayleigh.Size = new System.Drawing.Size(125, 16);
            this.chkRayleigh.TabIndex = 2;
            this.chkRayleigh.Text = "Rayleigh 감쇠설정";
            this.chkRayleigh.UseVisualStyleBackColor = true;
            this.chkRayleigh.Click += new System.EventHandler(this.OnClickedChkRayleigh);
            // 
            // lblAlpha
            // 
            this.lblAlpha.AutoSize = true;
            this.lblAlpha.Location = new System.Drawing.Point(159, 52);
            this.lblAlpha.Name = "lblAlpha";
            this.lblAlpha.Size = new System.Drawing.Size(13, 12);
            this.lblAlpha.TabIndex = 3;
            this.lblAlpha.Text = "α";
            // 
            // lblDensMatrix
            // 
            this.lblDensMatrix.AutoSize = true;
            this.lblDensMatrix.Location = new System.Drawing.Point(13, 24);
            this.lblDensMatrix.Name = "lblDensMatrix";
            this.lblDensMatrix.Size = new System.Drawing.Size(77, 12);
            this.lblDensMatrix.TabIndex = 0;
            this.lblDensMatrix.Text = "질량행렬종류";
            // 
            // edtBeta
            // 
            this.edtBeta.Location = new System.Drawing.Point(329, 48);
            this.edtBeta.Name = "edtBeta";
            this.edtBeta.Size = new System.Drawing.Size(69, 21);
            this.edtBeta.TabIndex = 6;
            this.edtBeta.TextAlign = HorizontalAlignment.Right;
            this.edtBeta.TransValue = true;
            this.edtBeta.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtBeta.UnitValue = 0;
            this.edtBeta.valueTypeDouble = true;
            // 
            // cmbDensMatrix
            // 

            this.cmbDensMatrix.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDensMatrix.FormattingEnabled = true;
            this.cmbDensMatrix.IsMeasuring = true;
            this.cmbDensMatrix.Location = new System.Drawing.Point(156, 20);
            this.cmbDensMatrix.Name = "cmbDensMatrix";
            this.cmbDensMatrix.Size = new System.Drawing.Size(242, 20);
            this.cmbDensMatrix.TabIndex = 1;
            // 
            // edtAlpha
            // 
            this.edtAlpha.Location = new System.Drawing.Point(183, 48);
            this.edtAlpha.Name = "edtAlpha";
            this.edtAlpha.Size = new System.Drawing.Size(69, 21);
            this.edtAlpha.TabIndex = 4;
            this.edtAlpha.TextAlign = HorizontalAlignment.Right;
            this.edtAlpha.TransValue = true;
            this.edtAlpha.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtAlpha.UnitValue = 0;
            this.edtAlpha.valueTypeDouble = true;
            // 
            // grpConv
            // 
            this.grpConv.Controls.Add(this.lblForcNormRatio);
            this.grpConv.Controls.Add(this.edtForcNormRatio);
            this.grpConv.Controls.Add(this.lblForcNorm);
            this.grpConv.Controls.Add(this.lblConvergence);
            this.grpConv.Controls.Add(this.cmbConvergence);
            this.grpConv.Controls.Add(this.lblConvRef);
            this.grpConv.Controls.Add(this.edtForcNorm);
            this.grpConv.Controls.Add(this.lblMaxIteration);
            this.grpConv.Controls.Add(this.edtMaxIteration);
            this.grpConv.Location = new System.Drawing.Point(6, 264);
            this.grpConv.Name = "grpConv";
            this.grpConv.Size = new System.Drawing.Size(411, 100);
            this.grpConv.TabIndex = 1;
            this.grpConv.TabStop = false;
            this.grpConv.Text = "수렴조건";
            // 
            // lblForcNormRatio
            // 
            this.lblForcNormRatio.AutoSize = true;
            this.lblForcNormRatio.Location = new System.Drawing.Point(303, 50);
            this.lblForcNormRatio.Name = "lblForcNormRatio";
            this.lblForcNormRatio.Size = new System.Drawing.Size(18, 12);
            this.lblForcNormRatio.TabIndex = 5;
            this.lblForcNormRatio.Text = "ε2";
            // 
            // edtForcNormRatio
            // 
            this.edtForcNormRatio.Location = new System.Drawing.Point(329, 46);
            this.edtForcNormRatio.Name = "edtForcNormRatio";
            this.edtForcNormRatio.Size = new System.Drawing.Size(69, 21);
            this.edtForcNormRatio.TabIndex = 6;
            this.edtForcNormRatio.TextAlign = HorizontalAlignment.Right;
            this.edtForcNormRatio.TransValue = true;
            this.edtForcNormRatio.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtForcNormRatio.UnitValue = 0;
            this.edtForcNormRatio.valueTypeDouble = true;
            // 
            // lblForcNorm
            // 
            this.lblForcNorm.AutoSize = true;
            this.lblForcNorm.Location = new System.Drawing.Point(159, 50);
            this.lblForcNorm.Name = "lblForcNorm";
            this.lblForcNorm.Size = new System.Drawing.Size(18, 12);
            this.lblForcNorm.TabIndex = 3;
            this.lblForcNorm.Text = "ε1";
            // 
            // lblConvergence
            // 
            this.lblConvergence.AutoSize = true;
            this.lblConvergence.Location = new System.Drawing.Point(13, 76);
            this.lblConvergence.Name = "lblConvergence";
            this.lblConvergence.Size = new System.Drawing.Size(81, 12);
            this.lblConvergence.TabIndex = 7;
            this.lblConvergence.Text = "미수렴시 취급";
            // 
            // cmbConvergence
            // 

            this.cmbConvergence.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbConvergence.FormattingEnabled = true;
            this.cmbConvergence.IsMeasuring = true;
            this.cmbConvergence.Location = new System.Drawing.Point(156, 72);
            this.cmbConvergence.Name = "cmbConvergence";
            this.cmbConvergence.Size = new System.Drawing.Size(242, 20);
            this.cmbConvergence.TabIndex = 8;
            // 
            // lblConvRef
            // 
            this.lblConvRef.AutoSize = true;
            this.lblConvRef.Location = new System.Drawing.Point(13, 50);
            this.lblConvRef.Name = "lblConvRef";
            this.lblConvRef.Size = new System.Drawing.Size(77, 12);
            this.lblConvRef.TabIndex = 2;
            this.lblConvRef.Text = "수렴판정기준";
            // 
            // edtForcNorm
            // 
            this.edtForcNorm.Location = new System.Drawing.Point(183, 46);
            this.edtForcNorm.Name = "edtForcNorm";
            this.edtForcNorm.Size = new System.Drawing.Size(69, 21);
            this.edtForcNorm.TabIndex = 4;
            this.edtForcNorm.TextAlign = HorizontalAlignment.Right;
            this.edtForcNorm.TransValue = true;
            this.edtForcNorm.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtForcNorm.UnitValue = 0;
            this.edtForcNorm.valueTypeDouble = true;
            // 
            // lblMaxIteration
            // 
            this.lblMaxIteration.AutoSize = true;
            this.lblMaxIteration.Location = new System.Drawing.Point(13, 24);
            this.lblMaxIteration.Name = "lblMaxIteration";
            this.lblMaxIteration.Size = new System.Drawing.Size(77, 12);
            this.lblMaxIteration.TabIndex = 0;
            this.lblMaxIteration.Text = "반복계산회수";
            // 
            // edtMaxIteration
            // 
            this.edtMaxIteration.Location = new System.Drawing.Point(156, 20);
            this.edtMaxIteration.Name = "edtMaxIteration";
            this.edtMaxIteration.Size = new System.Drawing.Size(242, 21);
            this.edtMaxIteration.TabIndex = 1;
            this.edtMaxIteration.TextAlign = HorizontalAlignment.Right;
            this.edtMaxIteration.TransValue = true;
            this.edtMaxIteration.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMaxIteration.UnitValue = 0;
            this.edtMaxIteration.valueTypeDouble = false;
            // 
            // grpLoop
            // 
            this.grpLoop.Controls.Add(this.grpSSLQ);
            this.grpLoop.Controls.Add(this.grpSSST);
            this.grpLoop.Controls.Add(this.lblDLT);
            this.grpLoop.Controls.Add(this.lblALP);
            this.grpLoop.Controls.Add(this.edtDLT);
            this.grpLoop.Controls.Add(this.edtALP);
            this.grpLoop.Controls.Add(this.cmbIntgMethod);
            this.grpLoop.Controls.Add(this.lblIntgMethod);
            this.grpLoop.Controls.Add(this.lblStep);
            this.grpLoop.Controls.Add(this.lblIncTime);
            this.grpLoop.Controls.Add(this.edtStep);
            this.grpLoop.Controls.Add(this.edtIncTime);
            this.grpLoop.Location = new System.Drawing.Point(6, 6);
            this.grpLoop.Name = "grpLoop";
            this.grpLoop.Size = new System.Drawing.Size(411, 252);
            this.grpLoop.TabIndex = 0;
            this.grpLoop.TabStop = false;
            this.grpLoop.Text = "시간루프/해석수법";
            // 
            // grpSSLQ
            // 
            this.grpSSLQ.Controls.Add(this.txtQ_2);
            this.grpSSLQ.Controls.Add(this.lblQ_2);
            this.grpSSLQ.Controls.Add(this.txtQ_1);
            this.grpSSLQ.Controls.Add(this.lblQ_1);
            this.grpSSLQ.Controls.Add(this.cmbQ);
            this.grpSSLQ.Controls.Add(this.lblQ);
            this.grpSSLQ.Location = new System.Drawing.Point(8, 175);
            this.grpSSLQ.Name = "grpSSLQ";
            this.grpSSLQ.Size = new System.Drawing.Size(397, 70);
            this.grpSSLQ.TabIndex = 11;
            this.grpSSLQ.TabStop = false;
            this.grpSSLQ.Text = "SSLQ";
            // 
            // txtQ_2
            // 
            this.txtQ_2.Location = new System.Drawing.Point(245, 41);
            this.txtQ_2.Name = "txtQ_2";
            this.txtQ_2.Size = new System.Drawing.Size(50, 21);
            this.txtQ_2.TabIndex = 5;
            this.txtQ_2.TextAlign = HorizontalAlignment.Right;
            this.txtQ_2.TransValue = true;
            this.txtQ_2.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtQ_2.UnitValue = 0;
            this.txtQ_2.valueTypeDouble = true;
            // 
            // lblQ_2
            // 
            this.lblQ_2.AutoSize = true;
            this.lblQ_2.Location = new System.Drawing.Point(213, 47);
            this.lblQ_2.Name = "lblQ_2";
            this.lblQ_2.Size = new System.Drawing.Size(21, 12);
            this.lblQ_2.TabIndex = 4;
            this.lblQ_2.Text = "θ2";
            // 
            // txtQ_1
            // 
            this.txtQ_1.Location = new System.Drawing.Point(153, 41);
            this.txtQ_1.Name = "txtQ_1";
            this.txtQ_1.Size = new System.Drawing.Size(50, 21);
            this.txtQ_1.TabIndex = 3;
            this.txtQ_1.TextAlign = HorizontalAlignment.Right;
            this.txtQ_1.TransValue = true;
            this.txtQ_1.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtQ_1.UnitValue = 0;
            this.txtQ_1.valueTypeDouble = true;
            // 
            // lblQ_1
            // 
            this.lblQ_1.AutoSize = true;
            this.lblQ_1.Location = new System.Drawing.Point(121, 47);
            this.lblQ_1.Name = "lblQ_1";
            this.lblQ_1.Size = new System.Drawing.Size(21, 12);
            this.lblQ_1.TabIndex = 2;
            this.lblQ_1.Text = "θ1";
            // 
            // cmbQ
            // 

            this.cmbQ.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbQ.FormattingEnabled = true;
            this.cmbQ.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbQ.Location = new System.Drawing.Point(123, 15);
            this.cmbQ.Name = "cmbQ";
            this.cmbQ.Size = new System.Drawing.Size(80, 20);
            this.cmbQ.TabIndex = 1;
            this.cmbQ.SelectedIndexChanged += new System.EventHandler(this.cmbQ_SelectedIndexChanged);
            // 
            // lblQ
            // 
            this.lblQ.AutoSize = true;
            this.lblQ.Location = new System.Drawing.Point(9, 19);
            this.lblQ.Name = "lblQ";
            this.lblQ.Size = new System.Drawing.Size(64, 12);
            this.lblQ.TabIndex = 0;
            this.lblQ.Text = "중단차수 q";
            // 
            // grpSSST
            // 
            this.grpSSST.Controls.Add(this.txtP_3);
            this.grpSSST.Controls.Add(this.lblP_3);
            this.grpSSST.Controls.Add(this.txtP_2);
            this.grpSSST.Controls.Add(this.lblP_2);
            this.grpSSST.Controls.Add(this.txtP_1);
            this.grpSSST.Controls.Add(this.lblP_1);
            this.grpSSST.Controls.Add(this.cmbP);
            this.grpSSST.Controls.Add(this.lblP);
            this.grpSSST.Location = new System.Drawing.Point(8, 99);
            this.grpSSST.Name = "grpSSST";
            this.grpSSST.Size = new System.Drawing.Size(397, 70);
            this.grpSSST.TabIndex = 10;
            this.grpSSST.TabStop = false;
            this.grpSSST.Text = "SSST";
            // 
            // txtP_3
            // 
            this.txtP_3.Location = new System.Drawing.Point(337, 41);
            this.txtP_3.Name = "txtP_3";
            this.txtP_3.Size = new System.Drawing.Size(50, 21);
            this.txtP_3.TabIndex = 7;
            this.txtP_3.TextAlign = HorizontalAlignment.Right;
            this.txtP_3.TransValue = true;
            this.txtP_3.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtP_3.UnitValue = 0;
            this.txtP_3.valueTypeDouble = true;
            // 
            // lblP_3
            // 
            this.lblP_3.AutoSize = true;
            this.lblP_3.Location = new System.Drawing.Point(305, 47);
            this.lblP_3.Name = "lblP_3";
            this.lblP_3.Size = new System.Drawing.Size(21, 12);
            this.lblP_3.TabIndex = 6;
            this.lblP_3.Text = "θ3";
            // 
            // txtP_2
            // 
            this.txtP_2.Location = new System.Drawing.Point(245, 41);
            this.txtP_2.Name = "txtP_2";
            this.txtP_2.Size = new System.Drawing.Size(50, 21);
            this.txtP_2.TabIndex = 5;
            this.txtP_2.TextAlign = HorizontalAlignment.Right;
            this.txtP_2.TransValue = true;
            this.txtP_2.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtP_2.UnitValue = 0;
            this.txtP_2.valueTypeDouble = true;
            // 
            // lblP_2
            // 
            this.lblP_2.AutoSize = true;
            this.lblP_2.Location = new System.Drawing.Point(213, 47);
            this.lblP_2.Name = "lblP_2";
            this.lblP_2.Size = new System.Drawing.Size(21, 12);
            this.lblP_2.TabIndex = 4;
            this.lblP_2.Text = "θ2";
            // 
            // txtP_1
            // 
            this.txtP_1.Location = new System.Drawing.Point(153, 41);
            this.txtP_1.Name = "txtP_1";
            this.txtP_1.Size = new System.Drawing.Size(50, 21);
            this.txtP_1.TabIndex = 3;
            this.txtP_1.TextAlign = HorizontalAlignment.Right;
            this.txtP_1.TransValue = true;
            this.txtP_1.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtP_1.UnitValue = 0;
            this.txtP_1.valueTypeDouble = true;
            // 
            // lblP_1
            // 
            this.lblP_1.AutoSize = true;
            this.lblP_1.Location = new System.Drawing.Point(121, 47);
            this.lblP_1.Name = "lblP_1";
            this.lblP_1.Size = new System.Drawing.Size(21, 12);
            this.lblP_1.TabIndex = 2;
            this.lblP_1.Text = "θ1";
            // 
            // cmbP
            // 

            this.cmbP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbP.FormattingEnabled = true;
            this.cmbP.Items.AddRange(new object[] {
            "2",
            "3"});
            this.cmbP.Location = new System.Drawing.Point(123, 15);
            this.cmbP.Name = "cmbP";
            this.cmbP.Size = new System.Drawing.Size(80, 20);
            this.cmbP.TabIndex = 1;
            this.cmbP.SelectedIndexChanged += new System.EventHandler(this.cmbp_SelectedIndexChanged);
            // 
            // lblP
            // 
            this.lblP.AutoSize = true;
            this.lblP.Location = new System.Drawing.Point(9, 19);
            this.lblP.Name = "lblP";
            this.lblP.Size = new System.Drawing.Size(64, 12);
            this.lblP.TabIndex = 0;
            this.lblP.Text = "중단차수 p";
            // 
            // lblDLT
            // 
            this.lblDLT.AutoSize = true;
            this.lblDLT.Location = new System.Drawing.Point(242, 76);
            this.lblDLT.Name = "lblDLT";
            this.lblDLT.Size = new System.Drawing.Size(13, 12);
            this.lblDLT.TabIndex = 8;
            this.lblDLT.Text = "δ";
            // 
            // lblALP
            // 
            this.lblALP.AutoSize = true;
            this.lblALP.Location = new System.Drawing.Point(13, 76);
            this.lblALP.Name = "lblALP";
            this.lblALP.Size = new System.Drawing.Size(44, 12);
            this.lblALP.TabIndex = 6;
            this.lblALP.Text = "IDAIAG";
            // 
            // edtDLT
            // 
            this.edtDLT.Location = new System.Drawing.Point(329, 72);
            this.edtDLT.Name = "edtDLT";
            this.edtDLT.Size = new System.Drawing.Size(69, 21);
            this.edtDLT.TabIndex = 9;
            this.edtDLT.TextAlign = HorizontalAlignment.Right;
            this.edtDLT.TransValue = true;
            this.edtDLT.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtDLT.UnitValue = 0;
            this.edtDLT.valueTypeDouble = true;
            // 
            // edtALP
            // 
            this.edtALP.Location = new System.Drawing.Point(131, 72);
            this.edtALP.Name = "edtALP";
            this.edtALP.Size = new System.Drawing.Size(69, 21);
            this.edtALP.TabIndex = 7;
            this.edtALP.TextAlign = HorizontalAlignment.Right;
            this.edtALP.TransValue = true;
            this.edtALP.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtALP.UnitValue = 0;
            this.edtALP.valueTypeDouble = true;
            this.edtALP.TextChanged += new System.EventHandler(this.OnTextChangedALP);
            // 
            // cmbIntgMethod
            // 

            this.cmbIntgMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIntgMethod.FormattingEnabled = true;
            this.cmbIntgMethod.IsMeasuring = true;
            this.cmbIntgMethod.Location = new System.Drawing.Point(131, 46);
            this.cmbIntgMethod.Name = "cmbIntgMethod";
            this.cmbIntgMethod.Size = new System.Drawing.Size(267, 20);
            this.cmbIntgMethod.TabIndex = 5;
            this.cmbIntgMethod.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedIntgMethod);
            // 
            // lblIntgMethod
            // 
            this.lblIntgMethod.AutoSize = true;
            this.lblIntgMethod.Location = new System.Drawing.Point(13, 50);
            this.lblIntgMethod.Name = "lblIntgMethod";
            this.lblIntgMethod.Size = new System.Drawing.Size(65, 12);
            this.lblIntgMethod.TabIndex = 4;
            this.lblIntgMethod.Text = "시간적분법";
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(242, 24);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(41, 12);
            this.lblStep.TabIndex = 2;
            this.lblStep.Text = "스텝수";
            // 
            // lblIncTime
            // 
            this.lblIncTime.AutoSize = true;
            this.lblIncTime.Location = new System.Drawing.Point(13, 24);
            this.lblIncTime.Name = "lblIncTime";
            this.lblIncTime.Size = new System.Drawing.Size(53, 12);
            this.lblIncTime.TabIndex = 0;
            this.lblIncTime.Text = "시간증분";
            // 
            // edtStep
            // 
            this.edtStep.Location = new System.Drawing.Point(329, 20);
            this.edtStep.Name = "edtStep";
            this.edtStep.Size = new System.Drawing.Size(69, 21);
            this.edtStep.TabIndex = 3;
            this.edtStep.TextAlign = HorizontalAlignment.Right;
            this.edtStep.TransValue = false;
            this.edtStep.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtStep.UnitValue = 0;
            this.edtStep.valueTypeDouble = false;
            // 
            // edtIncTime
            // 
            this.edtIncTime.Location = new System.Drawing.Point(131, 20);
            this.edtIncTime.Name = "edtIncTime";
            this.edtIncTime.Size = new System.Drawing.Size(69, 21);
            this.edtIncTime.TabIndex = 1;
            this.edtIncTime.TextAlign = HorizontalAlignment.Right;
            this.edtIncTime.TransValue = true;
            this.edtIncTime.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtIncTime.UnitValue = 0;
            this.edtIncTime.valueTypeDouble = true;
            // 
            // tabOctl
            // 
            this.tabOctl.BackColor = System.Drawing.SystemColors.Control;
            this.tabOctl.Controls.Add(this.groupBox5);
            this.tabOctl.Location = new System.Drawing.Point(4, 22);
            this.tabOctl.Name = "tabOctl";
            this.tabOctl.Padding = new System.Windows.Forms.Padding(3);
            this.tabOctl.Size = new System.Drawing.Size(423, 643);
            this.tabOctl.TabIndex = 1;
            this.tabOctl.Text = "출력제어";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cmbPRSM);
            this.groupBox5.Controls.Add(this.cmbPRES);
            this.groupBox5.Controls.Add(this.chkPRSM);
            this.groupBox5.Controls.Add(this.chkPRES);
            this.groupBox5.Controls.Add(this.edtPRSM);
            this.groupBox5.Controls.Add(this.edtPRES);
            this.groupBox5.Controls.Add(this.cmbDPRM);
            this.groupBox5.Controls.Add(this.cmbDPRS);
            this.groupBox5.Controls.Add(this.cmbSSMN);
            this.groupBox5.Controls.Add(this.cmbSSMX);
            this.groupBox5.Controls.Add(this.cmbSTSM);
            this.groupBox5.Controls.Add(this.cmbSTRS);
            this.groupBox5.Controls.Add(this.cmbSNMN);
            this.groupBox5.Controls.Add(this.cmbSNMX);
            this.groupBox5.Controls.Add(this.cmbSTNM);
            this.groupBox5.Controls.Add(this.cmbSTRN);
            this.groupBox5.Controls.Add(this.cmbREAC);
            this.groupBox5.Controls.Add(this.cmbDSPM);
            this.groupBox5.Controls.Add(this.cmbDISP);
            this.groupBox5.Controls.Add(this.chkDPRM);
            this.groupBox5.Controls.Add(this.chkDPRS);
            this.groupBox5.Controls.Add(this.chkSSMN);
            this.groupBox5.Controls.Add(this.chkSSMX);
            this.groupBox5.Controls.Add(this.chkSTSM);
            this.groupBox5.Controls.Add(this.chkSTRS);
            this.groupBox5.Controls.Add(this.edtDPRM);
            this.groupBox5.Controls.Add(this.edtDPRS);
            this.groupBox5.Controls.Add(this.edtSSMN);
            this.groupBox5.Controls.Add(this.edtSSMX);
            this.groupBox5.Controls.Add(this.edtSTSM);
            this.groupBox5.Controls.Add(this.edtSTRS);
            this.groupBox5.Controls.Add(this.chkSNMN);
            this.groupBox5.Controls.Add(this.chkSNMX);
            this.groupBox5.Controls.Add(this.chkSTNM);
            this.groupBox5.Controls.Add(this.chkSTRN);
            this.groupBox5.Controls.Add(this.chkREAC);
            this.groupBox5.Controls.Add(this.chkDSPM);
            this.groupBox5.Controls.Add(this.chkDISP);
            this.groupBox5.Controls.Add(this.edtSNMN);
            this.groupBox5.Controls.Add(this.edtSNMX);
            this.groupBox5.Controls.Add(this.edtSTNM);
            this.groupBox5.Controls.Add(this.edtSTRN);
            this.groupBox5.Controls.Add(this.edtREAC);
            this.groupBox5.Controls.Add(this.edtDSPM);
            this.groupBox5.Controls.Add(this.lblOutNum);
            this.groupBox5.Controls.Add(this.lblOutStep);
            this.groupBox5.Controls.Add(this.edtDISP);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(411, 456);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "출력항목";
            // 
            // cmbPRSM
            // 

            this.cmbPRSM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPRSM.DropDownWidth = 150;
            this.cmbPRSM.FormattingEnabled = true;
            this.cmbPRSM.IsMeasuring = true;
            this.cmbPRSM.Location = new System.Drawing.Point(281, 419);
            this.cmbPRSM.Name = "cmbPRSM";
            this.cmbPRSM.Size = new System.Drawing.Size(122, 20);
            this.cmbPRSM.TabIndex = 46;
            // 
            // cmbPRES
            // 

            this.cmbPRES.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPRES.DropDownWidth = 150;
            this.cmbPRES.FormattingEnabled = true;
            this.cmbPRES.IsMeasuring = true;
            this.cmbPRES.Location = new System.Drawing.Point(281, 392);
            this.cmbPRES.Name = "cmbPRES";
            this.cmbPRES.Size = new System.Drawing.Size(122, 20);
            this.cmbPRES.TabIndex = 43;
            // 
            // chkPRSM
            // 
            this.chkPRSM.AutoSize = true;
            this.chkPRSM.Location = new System.Drawing.Point(9, 424);
            this.chkPRSM.Name = "chkPRSM";
            this.chkPRSM.Size = new System.Drawing.Size(124, 16);
            this.chkPRSM.TabIndex = 44;
            this.chkPRSM.Text = "간극수압의 최대치";
            this.chkPRSM.UseVisualStyleBackColor = true;
            this.chkPRSM.Click += new System.EventHandler(this.OnClickedBtnPRSM);
            // 
            // chkPRES
            // 
            this.chkPRES.AutoSize = true;
            this.chkPRES.Location = new System.Drawing.Point(9, 397);
            this.chkPRES.Name = "chkPRES";
            this.chkPRES.Size = new System.Drawing.Size(72, 16);
            this.chkPRES.TabIndex = 41;
            this.chkPRES.Text = "간극수압";
            this.chkPRES.UseVisualStyleBackColor = true;
            this.chkPRES.Click += new System.EventHandler(this.OnClickedBtnPRES);
            // 
            // edtPRSM
            // 
            this.edtPRSM.Location = new System.Drawing.Point(199, 419);
            this.edtPRSM.Name = "edtPRSM";
            this.edtPRSM.Size = new System.Drawing.Size(76, 21);
            this.edtPRSM.TabIndex = 45;
            this.edtPRSM.TextAlign = HorizontalAlignment.Right;
            this.edtPRSM.TransValue = false;
            this.edtPRSM.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtPRSM.UnitValue = 0;
            this.edtPRSM.valueTypeDouble = false;
            // 
            // edtPRES
            // 
            this.edtPRES.Location = new System.Drawing.Point(199, 392);
            this.edtPRES.Name = "edtPRES";
            this.edtPRES.Size = new System.Drawing.Size(76, 21);
            this.edtPRES.TabIndex = 42;
            this.edtPRES.TextAlign = HorizontalAlignment.Right;
            this.edtPRES.TransValue = false;
            this.edtPRES.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtPRES.UnitValue = 0;
            this.edtPRES.valueTypeDouble = false;
            // 
            // cmbDPRM
            // 

            this.cmbDPRM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDPRM.DropDownWidth = 150;
            this.cmbDPRM.FormattingEnabled = true;
            this.cmbDPRM.IsMeasuring = true;
            this.cmbDPRM.Location = new System.Drawing.Point(281, 365);
            this.cmbDPRM.Name = "cmbDPRM";
            this.cmbDPRM.Size = new System.Drawing.Size(122, 20);
            this.cmbDPRM.TabIndex = 40;
            // 
            // cmbDPRS
            // 

            this.cmbDPRS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDPRS.DropDownWidth = 150;
            this.cmbDPRS.FormattingEnabled = true;
            this.cmbDPRS.IsMeasuring = true;
            this.cmbDPRS.Location = new System.Drawing.Point(281, 338);
            this.cmbDPRS.Name = "cmbDPRS";
            this.cmbDPRS.Size = new System.Drawing.Size(122, 20);
            this.cmbDPRS.TabIndex = 37;
            // 
            // cmbSSMN
            // 

            this.cmbSSMN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSSMN.DropDownWidth = 150;
            this.cmbSSMN.FormattingEnabled = true;
            this.cmbSSMN.IsMeasuring = true;
            this.cmbSSMN.Location = new System.Drawing.Point(281, 311);
            this.cmbSSMN.Name = "cmbSSMN";
            this.cmbSSMN.Size = new System.Drawing.Size(122, 20);
            this.cmbSSMN.TabIndex = 34;
            // 
            // cmbSSMX
            // 

            this.cmbSSMX.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSSMX.DropDownWidth = 150;
            this.cmbSSMX.FormattingEnabled = true;
            this.cmbSSMX.IsMeasuring = true;
            this.cmbSSMX.Location = new System.Drawing.Point(281, 284);
            this.cmbSSMX.Name = "cmbSSMX";
            this.cmbSSMX.Size = new System.Drawing.Size(122, 20);
            this.cmbSSMX.TabIndex = 31;
            // 
            // cmbSTSM
            // 

            this.cmbSTSM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSTSM.DropDownWidth = 150;
            this.cmbSTSM.FormattingEnabled = true;
            this.cmbSTSM.IsMeasuring = true;
            this.cmbSTSM.Location = new System.Drawing.Point(281, 257);
            this.cmbSTSM.Name = "cmbSTSM";
            this.cmbSTSM.Size = new System.Drawing.Size(122, 20);
            this.cmbSTSM.TabIndex = 28;
            // 
            // cmbSTRS
            // 

            this.cmbSTRS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSTRS.DropDownWidth = 150;
            this.cmbSTRS.FormattingEnabled = true;
            this.cmbSTRS.IsMeasuring = true;
            this.cmbSTRS.Location = new System.Drawing.Point(281, 230);
            this.cmbSTRS.Name = "cmbSTRS";
            this.cmbSTRS.Size = new System.Drawing.Size(122, 20);
            this.cmbSTRS.TabIndex = 25;
            // 
            // cmbSNMN
            // 

            this.cmbSNMN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSNMN.DropDownWidth = 150;
            this.cmbSNMN.FormattingEnabled = true;
            this.cmbSNMN.IsMeasuring = true;
            this.cmbSNMN.Location = new System.Drawing.Point(281, 203);
            this.cmbSNMN.Name = "cmbSNMN";
            this.cmbSNMN.Size = new System.Drawing.Size(122, 20);
            this.cmbSNMN.TabIndex = 22;
            // 
            // cmbSNMX
            // 

            this.cmbSNMX.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSNMX.DropDownWidth = 150;
            this.cmbSNMX.FormattingEnabled = true;
            this.cmbSNMX.IsMeasuring = true;
            this.cmbSNMX.Location = new System.Drawing.Point(281, 176);
            this.cmbSNMX.Name = "cmbSNMX";
            this.cmbSNMX.Size = new System.Drawing.Size(122, 20);
            this.cmbSNMX.TabIndex = 19;
            // 
            // cmbSTNM
            // 

            this.cmbSTNM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSTNM.DropDownWidth = 150;
            this.cmbSTNM.FormattingEnabled = true;
            this.cmbSTNM.IsMeasuring = true;
            this.cmbSTNM.Location = new System.Drawing.Point(281, 149);
            this.cmbSTNM.Name = "cmbSTNM";
            this.cmbSTNM.Size = new System.Drawing.Size(122, 20);
            this.cmbSTNM.TabIndex = 16;
            // 
            // cmbSTRN
            // 

            this.cmbSTRN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSTRN.DropDownWidth = 150;
            this.cmbSTRN.FormattingEnabled = true;
            this.cmbSTRN.IsMeasuring = true;
            this.cmbSTRN.Location = new System.Drawing.Point(281, 122);
            this.cmbSTRN.Name = "cmbSTRN";
            this.cmbSTRN.Size = new System.Drawing.Size(122, 20);
            this.cmbSTRN.TabIndex = 13;
            // 
            // cmbREAC
            // 

            this.cmbREAC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbREAC.DropDownWidth = 150;
            this.cmbREAC.FormattingEnabled = true;
            this.cmbREAC.IsMeasuring = true;
            this.cmbREAC.Location = new System.Drawing.Point(281, 95);
            this.cmbREAC.Name = "cmbREAC";
            this.cmbREAC.Size = new System.Drawing.Size(122, 20);
            this.cmbREAC.TabIndex = 10;
            // 
            // cmbDSPM
            // 

            this.cmbDSPM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDSPM.DropDownWidth = 150;
            this.cmbDSPM.FormattingEnabled = true;
            this.cmbDSPM.IsMeasuring = true;
            this.cmbDSPM.Location = new System.Drawing.Point(281, 68);
            this.cmbDSPM.Name = "cmbDSPM";
            this.cmbDSPM.Size = new System.Drawing.Size(122, 20);
            this.cmbDSPM.TabIndex = 7;
            // 
            // cmbDISP
            // 

            this.cmbDISP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDISP.DropDownWidth = 150;
            this.cmbDISP.FormattingEnabled = true;
            this.cmbDISP.IsMeasuring = true;
            this.cmbDISP.Location = new System.Drawing.Point(281, 41);
            this.cmbDISP.Name = "cmbDISP";
            this.cmbDISP.Size = new System.Drawing.Size(122, 20);
            this.cmbDISP.TabIndex = 4;
            // 
            // chkDPRM
            // 
            this.chkDPRM.AutoSize = true;
            this.chkDPRM.Location = new System.Drawing.Point(9, 370);
            this.chkDPRM.Name = "chkDPRM";
            this.chkDPRM.Size = new System.Drawing.Size(112, 16);
            this.chkDPRM.TabIndex = 38;
            this.chkDPRM.Text = "동수압 절대최대";
            this.chkDPRM.UseVisualStyleBackColor = true;
            this.chkDPRM.Click += new System.EventHandler(this.OnClickedBtnDPRM);
            // 
            // chkDPRS
            // 
            this.chkDPRS.AutoSize = true;
            this.chkDPRS.Location = new System.Drawing.Point(9, 343);
            this.chkDPRS.Name = "chkDPRS";
            this.chkDPRS.Size = new System.Drawing.Size(60, 16);
            this.chkDPRS.TabIndex = 35;
            this.chkDPRS.Text = "동수압";
            this.chkDPRS.UseVisualStyleBackColor = true;
            this.chkDPRS.Click += new System.EventHandler(this.OnClickedBtnDPRS);
            // 
            // chkSSMN
            // 
            this.chkSSMN.AutoSize = true;
            this.chkSSMN.Location = new System.Drawing.Point(9, 316);
            this.chkSSMN.Name = "chkSSMN";
            this.chkSSMN.Size = new System.Drawing.Size(104, 16);
            this.chkSSMN.TabIndex = 32;
            this.chkSSMN.Text = "요소 응력 최소";
            this.chkSSMN.UseVisualStyleBackColor = true;
            this.chkSSMN.Click += new System.EventHandler(this.OnClickedBtnSSMN);
            // 
            // chkSSMX
            // 
            this.chkSSMX.AutoSize = true;
            this.chkSSMX.Location = new System.Drawing.Point(9, 289);
            this.chkSSMX.Name = "chkSSMX";
            this.chkSSMX.Size = new System.Drawing.Size(104, 16);
            this.chkSSMX.TabIndex = 29;
            this.chkSSMX.Text = "요소 응력 최대";
            this.chkSSMX.UseVisualStyleBackColor = true;
            this.chkSSMX.Click += new System.EventHandler(this.OnClickedBtnSSMX);
            // 
            // chkSTSM
            // 
            this.chkSTSM.AutoSize = true;
            this.chkSTSM.Location = new System.Drawing.Point(9, 262);
            this.chkSTSM.Name = "chkSTSM";
            this.chkSTSM.Size = new System.Drawing.Size(128, 16);
            this.chkSTSM.TabIndex = 26;
            this.chkSTSM.Text = "요소 응력 절대최대";
            this.chkSTSM.UseVisualStyleBackColor = true;
            this.chkSTSM.Click += new System.EventHandler(this.OnClickedBtnSTSM);
            // 
            // chkSTRS
            // 
            this.chkSTRS.AutoSize = true;
            this.chkSTRS.Location = new System.Drawing.Point(9, 235);
            this.chkSTRS.Name = "chkSTRS";
            this.chkSTRS.Size = new System.Drawing.Size(76, 16);
            this.chkSTRS.TabIndex = 23;
            this.chkSTRS.Text = "요소 응력";
            this.chkSTRS.UseVisualStyleBackColor = true;
            this.chkSTRS.Click += new System.EventHandler(this.OnClickedBtnSTRS);
            // 
            // edtDPRM
            // 
            this.edtDPRM.Location = new System.Drawing.Point(199, 365);
            this.edtDPRM.Name = "edtDPRM";
            this.edtDPRM.Size = new System.Drawing.Size(76, 21);
            this.edtDPRM.TabIndex = 39;
            this.edtDPRM.TextAlign = HorizontalAlignment.Right;
            this.edtDPRM.TransValue = false;
            this.edtDPRM.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtDPRM.UnitValue = 0;
            this.edtDPRM.valueTypeDouble = false;
            // 
            // edtDPRS
            // 
            this.edtDPRS.Location = new System.Drawing.Point(199, 338);
            this.edtDPRS.Name = "edtDPRS";
            this.edtDPRS.Size = new System.Drawing.Size(76, 21);
            this.edtDPRS.TabIndex = 36;
            this.edtDPRS.TextAlign = HorizontalAlignment.Right;
            this.edtDPRS.TransValue = false;
            this.edtDPRS.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtDPRS.UnitValue = 0;
            this.edtDPRS.valueTypeDouble = false;
            // 
            // edtSSMN
            // 
            this.edtSSMN.Location = new System.Drawing.Point(199, 311);
            this.edtSSMN.Name = "edtSSMN";
            this.edtSSMN.Size = new System.Drawing.Size(76, 21);
            this.edtSSMN.TabIndex = 33;
            this.edtSSMN.TextAlign = HorizontalAlignment.Right;
            this.edtSSMN.TransValue = false;
            this.edtSSMN.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSSMN.UnitValue = 0;
            this.edtSSMN.valueTypeDouble = false;
            // 
            // edtSSMX
            // 
            this.edtSSMX.Location = new System.Drawing.Point(199, 284);
            this.edtSSMX.Name = "edtSSMX";
            this.edtSSMX.Size = new System.Drawing.Size(76, 21);
            this.edtSSMX.TabIndex = 30;
            this.edtSSMX.TextAlign = HorizontalAlignment.Right;
            this.edtSSMX.TransValue = false;
            this.edtSSMX.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSSMX.UnitValue = 0;
            this.edtSSMX.valueTypeDouble = false;
            // 
            // edtSTSM
            // 
            this.edtSTSM.Location = new System.Drawing.Point(199, 257);
            this.edtSTSM.Name = "edtSTSM";
            this.edtSTSM.Size = new System.Drawing.Size(76, 21);
            this.edtSTSM.TabIndex = 27;
            this.edtSTSM.TextAlign = HorizontalAlignment.Right;
            this.edtSTSM.TransValue = false;
            this.edtSTSM.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSTSM.UnitValue = 0;
            this.edtSTSM.valueTypeDouble = false;
            // 
            // edtSTRS
            // 
            this.edtSTRS.Location = new System.Drawing.Point(199, 230);
            this.edtSTRS.Name = "edtSTRS";
            this.edtSTRS.Size = new System.Drawing.Size(76, 21);
            this.edtSTRS.TabIndex = 24;
            this.edtSTRS.TextAlign = HorizontalAlignment.Right;
            this.edtSTRS.TransValue = false;
            this.edtSTRS.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSTRS.UnitValue = 0;
            this.edtSTRS.valueTypeDouble = false;
            // 
            // chkSNMN
            // 
            this.chkSNMN.AutoSize = true;
            this.chkSNMN.Location = new System.Drawing.Point(9, 208);
            this.chkSNMN.Name = "chkSNMN";
            this.chkSNMN.Size = new System.Drawing.Size(116, 16);
            this.chkSNMN.TabIndex = 20;
            this.chkSNMN.Text = "요소 변형율 최소";
            this.chkSNMN.UseVisualStyleBackColor = true;
            this.chkSNMN.Click += new System.EventHandler(this.OnClickedBtnSNMN);
            // 
            // chkSNMX
            // 
            this.chkSNMX.AutoSize = true;
            this.chkSNMX.Location = new System.Drawing.Point(9, 181);
            this.chkSNMX.Name = "chkSNMX";
            this.chkSNMX.Size = new System.Drawing.Size(116, 16);
            this.chkSNMX.TabIndex = 17;
            this.chkSNMX.Text = "요소 변형율 최대";
            this.chkSNMX.UseVisualStyleBackColor = true;
            this.chkSNMX.Click += new System.EventHandler(this.OnClickedBtnSNMX);
            // 
            // chkSTNM
            // 
            this.chkSTNM.AutoSize = true;
            this.chkSTNM.Location = new System.Drawing.Point(9, 154);
            this.chkSTNM.Name = "chkSTNM";
            this.chkSTNM.Size = new System.Drawing.Size(140, 16);
            this.chkSTNM.TabIndex = 14;
            this.chkSTNM.Text = "요소 변형율 절대최대";
            this.chkSTNM.UseVisualStyleBackColor = true;
            this.chkSTNM.Click += new System.EventHandler(this.OnClickedBtnSTNM);
            // 
            // chkSTRN
            // 
            this.chkSTRN.AutoSize = true;
            this.chkSTRN.Location = new System.Drawing.Point(9, 127);
            this.chkSTRN.Name = "chkSTRN";
            this.chkSTRN.Size = new System.Drawing.Size(88, 16);
            this.chkSTRN.TabIndex = 11;
            this.chkSTRN.Text = "요소 변형율";
            this.chkSTRN.UseVisualStyleBackColor = true;
            this.chkSTRN.Click += new System.EventHandler(this.OnClickedBtnSTRN);
            // 
            // chkREAC
            // 
            this.chkREAC.AutoSize = true;
            this.chkREAC.Location = new System.Drawing.Point(9, 100);
            this.chkREAC.Name = "chkREAC";
            this.chkREAC.Size = new System.Drawing.Size(48, 16);
            this.chkREAC.TabIndex = 8;
            this.chkREAC.Text = "반력";
            this.chkREAC.UseVisualStyleBackColor = true;
            this.chkREAC.Click += new System.EventHandler(this.OnClickedBtnREAC);
            // 
            // chkDSPM
            // 
            this.chkDSPM.AutoSize = true;
            this.chkDSPM.Location = new System.Drawing.Point(9, 73);
            this.chkDSPM.Name = "chkDSPM";
            this.chkDSPM.Size = new System.Drawing.Size(172, 16);
            this.chkDSPM.TabIndex = 5;
            this.chkDSPM.Text = "변위/속도/가속도 절대최대";
            this.chkDSPM.UseVisualStyleBackColor = true;
            this.chkDSPM.Click += new System.EventHandler(this.OnClickedBtnDSPM);
            // 
            // chkDISP
            // 
            this.chkDISP.AutoSize = true;
            this.chkDISP.Location = new System.Drawing.Point(9, 46);
            this.chkDISP.Name = "chkDISP";
            this.chkDISP.Size = new System.Drawing.Size(120, 16);
            this.chkDISP.TabIndex = 2;
            this.chkDISP.Text = "변위/속도/가속도";
            this.chkDISP.UseVisualStyleBackColor = true;
            this.chkDISP.Click += new System.EventHandler(this.OnClickedBtnDISP);
            // 
            // edtSNMN
            // 
            this.edtSNMN.Location = new System.Drawing.Point(199, 203);
            this.edtSNMN.Name = "edtSNMN";
            this.edtSNMN.Size = new System.Drawing.Size(76, 21);
            this.edtSNMN.TabIndex = 21;
            this.edtSNMN.TextAlign = HorizontalAlignment.Right;
            this.edtSNMN.TransValue = false;
            this.edtSNMN.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSNMN.UnitValue = 0;
            this.edtSNMN.valueTypeDouble = false;
            // 
            // edtSNMX
            // 
            this.edtSNMX.Location = new System.Drawing.Point(199, 176);
            this.edtSNMX.Name = "edtSNMX";
            this.edtSNMX.Size = new System.Drawing.Size(76, 21);
            this.edtSNMX.TabIndex = 18;
            this.edtSNMX.TextAlign = HorizontalAlignment.Right;
            this.edtSNMX.TransValue = false;
            this.edtSNMX.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSNMX.UnitValue = 0;
            this.edtSNMX.valueTypeDouble = false;
            // 
            // edtSTNM
            // 
            this.edtSTNM.Location = new System.Drawing.Point(199, 149);
            this.edtSTNM.Name = "edtSTNM";
            this.edtSTNM.Size = new System.Drawing.Size(76, 21);
            this.edtSTNM.TabIndex = 15;
            this.edtSTNM.TextAlign = HorizontalAlignment.Right;
            this.edtSTNM.TransValue = false;
            this.edtSTNM.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSTNM.UnitValue = 0;
            this.edtSTNM.valueTypeDouble = false;
            // 
            // edtSTRN
            // 
            this.edtSTRN.Location = new System.Drawing.Point(199, 122);
            this.edtSTRN.Name = "edtSTRN";
            this.edtSTRN.Size = new System.Drawing.Size(76, 21);
            this.edtSTRN.TabIndex = 12;
            this.edtSTRN.TextAlign = HorizontalAlignment.Right;
            this.edtSTRN.TransValue = false;
            this.edtSTRN.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSTRN.UnitValue = 0;
            this.edtSTRN.valueTypeDouble = false;
            // 
            // edtREAC
            // 
            this.edtREAC.Location = new System.Drawing.Point(199, 95);
            this.edtREAC.Name = "edtREAC";
            this.edtREAC.Size = new System.Drawing.Size(76, 21);
            this.edtREAC.TabIndex = 9;
            this.edtREAC.TextAlign = HorizontalAlignment.Right;
            this.edtREAC.TransValue = false;
            this.edtREAC.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtREAC.UnitValue = 0;
            this.edtREAC.valueTypeDouble = false;
            // 
            // edtDSPM
            // 
            this.edtDSPM.Location = new System.Drawing.Point(199, 68);
            this.edtDSPM.Name = "edtDSPM";
            this.edtDSPM.Size = new System.Drawing.Size(76, 21);
            this.edtDSPM.TabIndex = 6;
            this.edtDSPM.TextAlign = HorizontalAlignment.Right;
            this.edtDSPM.TransValue = false;
            this.edtDSPM.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtDSPM.UnitValue = 0;
            this.edtDSPM.valueTypeDouble = false;
            // 
            // lblOutNum
            // 
            this.lblOutNum.BorderStyle = BorderStyle.Fixed3D;
            this.lblOutNum.Location = new System.Drawing.Point(281, 17);
            this.lblOutNum.Name = "lblOutNum";
            this.lblOutNum.Size = new System.Drawing.Size(122, 21);
            this.lblOutNum.TabIndex = 1;
            this.lblOutNum.Text = "출력매체";
            this.lblOutNum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblOutStep
            // 
            this.lblOutStep.BorderStyle = BorderStyle.Fixed3D;
            this.lblOutStep.Location = new System.Drawing.Point(199, 17);
            this.lblOutStep.Name = "lblOutStep";
            this.lblOutStep.Size = new System.Drawing.Size(76, 21);
            this.lblOutStep.TabIndex = 0;
            this.lblOutStep.Text = "출력간격";
            this.lblOutStep.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // edtDISP
            // 
            this.edtDISP.Location = new System.Drawing.Point(199, 41);
            this.edtDISP.Name = "edtDISP";
            this.edtDISP.Size = new System.Drawing.Size(76, 21);
            this.edtDISP.TabIndex = 3;
            this.edtDISP.TextAlign = HorizontalAlignment.Right;
            this.edtDISP.TransValue = false;
            this.edtDISP.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtDISP.UnitValue = 0;
            this.edtDISP.valueTypeDouble = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(283, 688);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnClickedBtnOK);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(364, 688);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnClickedBtnCancel);
            // 
            // FlipSctlForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(455, 723);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabSctl);
            this.Name = "FlipSctlForm";
            this.Text = "해석 및 출력제어 데이터";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.tabSctl.ResumeLayout(false);
            this.tabActl.ResumeLayout(false);
            this.tabActl.PerformLayout();
            this.grpWaterLevel.ResumeLayout(false);
            this.grpWaterLevel.PerformLayout();
            this.grpMatrix.ResumeLayout(false);
            this.grpMatrix.PerformLayout();
            this.grpConv.ResumeLayout(false);
            this.grpConv.PerformLayout();
            this.grpLoop.ResumeLayout(false);
            this.grpLoop.PerformLayout();
            this.grpSSLQ.ResumeLayout(false);
            this.grpSSLQ.PerformLayout();
            this.grpSSST.ResumeLayout(false);
            this.grpSSST.PerformLayout();
            this.tabOctl.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Interface RealData
        /// <summary>
        /// This is the settings object the dialog reads in Data2Dlg and writes in Dlg2Data. The
        /// caller sets it before the dialog is shown and reads it back after OK.
        /// </summary>
        internal gdbAdapter.T_SCTL_CS SctlData
        {
            get { return _sctlD; }
            // Replacing the object after Load does not refresh the controls. Only a new Data2Dlg
            // call would show the new values.
            set { _sctlD = value; }
        }
        /// <summary>
        /// Read only in OnLoadForm, so it must be set before the form is shown to affect the AA,BB
        /// checkbox.
        /// </summary>
        internal bool IsStageSctl
        {
            get { return _isStageSctl; }
            set { _isStageSctl = value; }
        }
        /// <summary>
        /// False by default, so the AA,BB checkbox is shown unless the caller marks the settings as
        /// stage-specific.
        /// </summary>
        private bool _isStageSctl = false;
        #endregion
        #region Override
        /// <summary>
        /// Replaces each designer text with the localized string looked up by its resource key. The
        /// water-density and pore-water-density labels share one key, so both always show the same
        /// caption.
        /// </summary>
        protected override void ApplyLanguage()
        {
            tabActl.Text = TM._LS ("IDS_CMD_ANALCTRL"); 
            lblWaterDensity.Text = TM._LS ("IDS_VOID_DENSITY"); 
            lblKwDensity.Text = TM._LS ("IDS_VOID_DENSITY"); 
            chkUseWaterDensity.Text = TM._LS ("IDS_GSATURATED_DENSITY_UNDER_WL"); 
            chkDrain.Text = TM._LS ("IDS_NONCONSOL_CONSIDER"); 
            chkInitWL.Text = TM._LS ("IDS_WL_CONDITION"); 
            grpMatrix.Text = TM._LS ("IDS_CMD_ANALCTRL_MASS_MAT"); 
            lblBeta.Text = TM._LS ("IDS_BETA"); 
            chkRayleigh.Text = TM._LS ("IDS_RAYLEITH_DAMP"); 
            lblAlpha.Text = TM._LS ("IDS_ALPHA"); 
            lblDensMatrix.Text = TM._LS ("IDS_MASS_MATRIX_TYPE"); 
            grpConv.Text = TM._LS ("IDS_CMD_ANALCTRL_CONV_TOL"); 
            lblForcNormRatio.Text = TM._LS ("IDS_EPSILON2"); 
            lblForcNorm.Text = TM._LS ("IDS_EPSILON1"); 
            lblConvergence.Text = TM._LS ("IDS_NONCONV_HANDLE"); 
            lblConvRef.Text = TM._LS ("IDS_CONV_BASE"); 
            lblMaxIteration.Text = TM._LS ("IDS_ITERCALC_NUM"); 
            // Only the caption is set here. OnLoadForm decides whether this checkbox is visible at
            // all.
            chkIAABB.Text = TM._LS ("IDS_SWX_FLIP_CONSIDER_IAABB"); 
            grpLoop.Text = TM._LS ("IDS_TIMELOOP_ANALMETHOD"); 
            lblDLT.Text = TM._LS ("IDS_DELTA"); 
            // This caption is provisional. SetChangeIntgMethod overwrites it for integration keys
            // 0, 1 and 2, and leaves it unchanged for key 3.
            lblALP.Text = TM._LS ("IDS_IDIAG"); 
            lblIntgMethod.Text = TM._LS ("IDS_TIME_INTG"); 
            lblStep.Text = TM._LS ("IDS_STEP_NUM"); 
            lblIncTime.Text = TM._LS ("IDS_TIME_INC"); 
            tabOctl.Text = TM._LS ("IDS_OUTPUT_CTRL"); 
            groupBox5.Text = TM._LS ("IDS_OUTPUT_ITEM"); 
            chkDPRM.Text = TM._LS ("IDS_HYDROPRES_ABSMAX"); 
            chkDPRS.Text = TM._LS ("IDS_HYDRO_PRES"); 
            chkSSMN.Text = TM._LS ("IDS_ELEM_STRESS_MIN"); 
            chkSSMX.Text = TM._LS ("IDS_ELEM_STRESS_MAX"); 
            chkSTSM.Text = TM._LS ("IDS_ELEM_STRESS_ABSMAX"); 
            chkSTRS.Text = TM._LS ("IDS_ELEM_STRESS"); 
            chkSNMN.Text = TM._LS ("IDS_ELEM_STRAIN_MIN"); 
            chkSNMX.Text = TM._LS ("IDS_ELEM_STRAIN_MAX"); 
            chkSTNM.Text = TM._LS ("IDS_ELEM_STRAIN_ABSMAX"); 
            chkSTRN.Text = TM._LS ("IDS_ELEM_STRAIN"); 
            chkREAC.Text = TM._LS ("IDS_REACTION"); 
            chkDSPM.Text = TM._LS ("IDS_DISP_VELO_ACC_ABSMAX"); 
            chkDISP.Text = TM._LS ("IDS_DYNA_THRESULT_DISP"); 
            lblOutNum.Text = TM._LS ("IDS_OUTPUT_METHOD"); 
            lblOutStep.Text = TM._LS ("IDS_OUTOUT_INTV"); 
            btnOK.Text = TM._LS ("IDS_OK"); 
            btnCancel.Text = TM._LS ("IDS_CANCEL");
            chkKw.Text = TM._LS("IDS_FLIP_SCTL_KW");
            chkPRES.Text = TM._LS("IDS_FLIP_PORE_WATER_PRESSURE");
            chkPRSM.Text = TM._LS("IDS_FLIP_SCTL_PRMS");
            // Form caption. It is set last, after all child control texts.
            this.Text = TM._LS("IDS_SCTL_DATA");
            // Both order labels use the same localized prefix. They differ only in the suffix
            // passed to _LSX, so a change to the prefix key affects both.
            lblQ.Text = TM._LS("IDS_FLIP_CANCEL_N") + TM._LSX(" q");
            lblP.Text = TM._LS("IDS_FLIP_CANCEL_N") + TM._LSX(" p");
        }

        /// <summary>
        /// Must run before Data2Dlg, because SetCurrentSelByKey can only select keys added here.
        /// ResetItem precedes each combo's AddItem calls. The uint keys given to AddItem are
        /// exactly what GetCurSelKey later hands to Dlg2Data.
        /// </summary>
        public override void InitCtrls()
        {
            // Analysis
            this.edtIncTime.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            // Step count is a plain integer with no unit conversion.
            this.edtStep.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtALP.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtDLT.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtMaxIteration.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtForcNorm.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtForcNormRatio.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtAlpha.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtBeta.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            // The box and its unit label get the same unit type, so the displayed unit matches the
            // value shown in the box.
            this.edtInitWL.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.untInitWL.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            // Both density boxes and their labels use the density unit type. Every other analysis
            // box carries no unit.
            this.edtWaterDensity.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
            this.untWaterDensity.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
            this.edtKwDensity.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
            this.untKwDensity.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
            // Output
            this.edtDISP.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtDSPM.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtREAC.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtSTRN.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtSTNM.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtSNMX.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtSNMN.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtSTRS.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtSTSM.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtSSMX.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtSSMN.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtDPRS.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtDPRM.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtPRES.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtPRSM.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            // ComboBox
            this.cmbIntgMethod.ResetItem();
            // These keys are the nIntgMethod values checked in SetChangeIntgMethod and Data2Dlg.
            // Changing their order breaks those checks.
            this.cmbIntgMethod.AddItem(0u, TM._LS ("IDS_EXCD")); 
            this.cmbIntgMethod.AddItem(1u, TM._LS ("IDS_NEWM")); 
            this.cmbIntgMethod.AddItem(2u, TM._LS ("IDS_WILS")); 
            this.cmbIntgMethod.AddItem(3u, TM._LS ("IDS_SSPJ")); 
            this.cmbConvergence.ResetItem();
            // The key chosen here becomes nConvergence on save.
            this.cmbConvergence.AddItem(0u, TM._LS ("IDS_NEXT_STEP_RESIDUAL")); 
            this.cmbConvergence.AddItem(1u, TM._LS ("IDS_CALC_END")); 
            this.cmbDensMatrix.ResetItem();
            // Key 0 and key 1 become nDensMatrix on save.
            this.cmbDensMatrix.AddItem(0u, TM._LS ("IDS_CMAS")); 
            this.cmbDensMatrix.AddItem(1u, TM._LS ("IDS_LMAS")); 
            // cmbWlfc fills its own items. SetInitWLEnableDisable and
            // OnSelectedIndexChangedCmbWlfc treat index 0 as the only entry that uses the initial
            // water-level box.
            this.cmbWlfc.Initialize();
            this.cmbDISP.ResetItem();
            // Each output row uses the same keys 0 to 2 for the same three media. Dlg2Data stores
            // the selected key as that row's nOutNum.
            this.cmbDISP.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbDISP.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbDISP.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbDSPM.ResetItem();
            this.cmbDSPM.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbDSPM.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbDSPM.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbREAC.ResetItem();
            this.cmbREAC.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbREAC.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbREAC.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbSNMX.ResetItem();
            this.cmbSNMX.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbSNMX.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbSNMX.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbSNMN.ResetItem();
            this.cmbSNMN.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbSNMN.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbSNMN.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbSSMX.ResetItem();
            this.cmbSSMX.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbSSMX.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbSSMX.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbSSMN.ResetItem();
            this.cmbSSMN.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbSSMN.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbSSMN.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbDPRS.ResetItem();
            this.cmbDPRS.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbDPRS.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbDPRS.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbDPRM.ResetItem();
            this.cmbDPRM.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbDPRM.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbDPRM.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbSTRN.ResetItem();
            this.cmbSTRN.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbSTRN.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbSTRN.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            // Only the strain and stress rows (STRN, STNM, STRS, STSM) offer keys 3 to 6. The
            // other rows accept only keys 0 to 2.
            this.cmbSTRN.AddItem(3u, TM._LS ("IDS_RESULT_FILE_ALLE")); 
            this.cmbSTRN.AddItem(4u, TM._LS ("IDS_RESULT_LIST_FILE_ALLE")); 
            this.cmbSTRN.AddItem(5u, TM._LS ("IDS_RESULT_FILE_FLIE_ALLE")); 
            this.cmbSTRN.AddItem(6u, TM._LS ("IDS_RESULT_LIST_FILE_FILE_ALLE")); 
            this.cmbSTNM.ResetItem();
            this.cmbSTNM.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbSTNM.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbSTNM.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbSTNM.AddItem(3u, TM._LS ("IDS_RESULT_FILE_ALLE")); 
            this.cmbSTNM.AddItem(4u, TM._LS ("IDS_RESULT_LIST_FILE_ALLE")); 
            this.cmbSTNM.AddItem(5u, TM._LS ("IDS_RESULT_FILE_FLIE_ALLE")); 
            this.cmbSTNM.AddItem(6u, TM._LS ("IDS_RESULT_LIST_FILE_FILE_ALLE")); 
            this.cmbSTRS.ResetItem();
            this.cmbSTRS.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbSTRS.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbSTRS.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbSTRS.AddItem(3u, TM._LS ("IDS_RESULT_FILE_ALLE")); 
            this.cmbSTRS.AddItem(4u, TM._LS ("IDS_RESULT_LIST_FILE_ALLE")); 
            this.cmbSTRS.AddItem(5u, TM._LS ("IDS_RESULT_FILE_FLIE_ALLE")); 
            this.cmbSTRS.AddItem(6u, TM._LS ("IDS_RESULT_LIST_FILE_FILE_ALLE")); 
            this.cmbSTSM.ResetItem();
            this.cmbSTSM.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbSTSM.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbSTSM.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbSTSM.AddItem(3u, TM._LS ("IDS_RESULT_FILE_ALLE")); 
            this.cmbSTSM.AddItem(4u, TM._LS ("IDS_RESULT_LIST_FILE_ALLE")); 
            this.cmbSTSM.AddItem(5u, TM._LS ("IDS_RESULT_FILE_FLIE_ALLE")); 
            this.cmbSTSM.AddItem(6u, TM._LS ("IDS_RESULT_LIST_FILE_FILE_ALLE")); 
            this.cmbPRES.ResetItem();
            this.cmbPRES.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbPRES.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbPRES.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 
            this.cmbPRSM.ResetItem();
            this.cmbPRSM.AddItem(0u, TM._LS ("IDS_RESULT_LIST")); 
            this.cmbPRSM.AddItem(1u, TM._LS ("IDS_RESULT_FILE")); 
            this.cmbPRSM.AddItem(2u, TM._LS ("IDS_RESULT_LIST_FILE")); 

            // These are the starting selections before any data is loaded, so both the P and Q
            // pairs begin at their lowest order. Data2Dlg then replaces them with the stored
            // orders.
            this.cmbP.SelectedIndex = 0;
            // Moving a combo from no selection to index 0 raises SelectedIndexChanged.
            // cmbp_SelectedIndexChanged and cmbQ_SelectedIndexChanged therefore disable θ3 and θ2
            // here, and that state stays if Data2Dlg later sets the same index.
            this.cmbQ.SelectedIndex = 0;
        }
        /// <summary>
        /// Requires InitCtrls to have run first. Values are loaded into every control, enabled or
        /// not, so hidden or disabled settings keep their stored values through a round trip.
        /// </summary>
        public override void Data2Dlg()
        {
            // Analysis
            // 해석제어 탭
            this.edtIncTime.SetValue(SctlData.Actl.dIncTime);
            // edtStep is an integer box, so nStep is shown without decimals.
            this.edtStep.SetValue(SctlData.Actl.nStep);
            this.cmbIntgMethod.SetCurrentSelByKey(SctlData.Actl.nIntgMethod);
            // Called straight after the method is selected so the label and enabled state match
            // it. This can also write a default into edtALP, which is why the stored dALP is set
            // after this call and replaces any such default.
            this.SetChangeIntgMethod();
            this.edtALP.SetValue(SctlData.Actl.dALP);
            this.edtDLT.SetValue(SctlData.Actl.dDLT);
            // Also an integer box, like edtStep.
            this.edtMaxIteration.SetValue(SctlData.Actl.nMaxIteration);
            this.edtForcNorm.SetValue(SctlData.Actl.dForcNorm);
            this.edtForcNormRatio.SetValue(SctlData.Actl.dForcNormRatio);
            this.cmbConvergence.SetCurrentSelByKey(SctlData.Actl.nConvergence);
            this.cmbDensMatrix.SetCurrentSelByKey(SctlData.Actl.nDensMatrix);
            // Setting Checked from code raises no Click, so OnClickedChkRayleigh does not run. The
            // α/β enabled state is set explicitly further down instead.
            this.chkRayleigh.Checked = SctlData.Actl.bRayleigh;
            this.edtAlpha.SetValue(SctlData.Actl.dAlpha);
            this.edtBeta.SetValue(SctlData.Actl.dBeta);
            // As with Rayleigh, no Click handler runs on this assignment. SetInitWLEnableDisable
            // is called at the end of the method for this reason.
            this.chkInitWL.Checked = SctlData.Actl.bInitWL;
            this.edtInitWL.SetValue(SctlData.Actl.dInitWL);
            // Whatever enabled state a selection handler leaves on the initial water-level box
            // here is recomputed by SetInitWLEnableDisable near the end of this method.
            this.cmbWlfc.SetCurrentSelByKey(SctlData.Actl.WlfcK);
            this.chkDrain.Checked = SctlData.Actl.bDrain;
            this.chkUseWaterDensity.Checked = SctlData.Actl.bUseWaterDensity;
            this.edtWaterDensity.SetValue(SctlData.Actl.dWaterDensity);

            // chkKw maps to bPermeability, and its density box to dKwDensity.
            this.chkKw.Checked = SctlData.Actl.bPermeability;
            this.edtKwDensity.SetValue(SctlData.Actl.dKwDensity);

            // When the stored integration method key is 3, the shared edtALP box shows dP instead
            // of dALP. This overwrites the value written a few lines above, so this check must
            // stay after the dALP load.
            if (SctlData.Actl.nIntgMethod == 3)
            {
                this.edtALP.SetValue(SctlData.Actl.dP);
            }

            // Makes the α and β fields follow the loaded Rayleigh setting. The click handler keeps
            // them in step after that.
            this.lblAlpha.Enabled = this.edtAlpha.Enabled = this.chkRayleigh.Checked;
            this.lblBeta.Enabled = this.edtBeta.Enabled = this.chkRayleigh.Checked;



            // Loaded even when the checkbox is later hidden for stage settings.
            this.chkIAABB.Checked = SctlData.Actl.bIAABB;

            // nSSST is stored as 2 or 3 and nSSLQ as 1 or 2, so the offsets map them onto combo
            // indices 0/1 (for example nSSST 3 becomes index 1). A stored value outside those
            // ranges gives an index of -1 or beyond the item count, which the combo rejects.
            this.cmbP.SelectedIndex = (int)SctlData.Actl.nSSST - 2;
            this.cmbQ.SelectedIndex = (int)SctlData.Actl.nSSLQ - 1;
            // θ values are loaded even when their group or field is disabled. For example, θ3
            // keeps its stored value while order 2 is selected.
            this.txtP_1.SetValue(SctlData.Actl.dSSST1);
            this.txtP_2.SetValue(SctlData.Actl.dSSST2);
            this.txtP_3.SetValue(SctlData.Actl.dSSST3);
            this.txtQ_1.SetValue(SctlData.Actl.dSSLQ1);
            this.txtQ_2.SetValue(SctlData.Actl.dSSLQ2);

            // 출력제어 탭
            this.chkDISP.Checked = SctlData.Octl.DISP.bOutput;
            this.edtDISP.SetValue(SctlData.Octl.DISP.nOutIntv);
            this.cmbDISP.SetCurrentSelByKey(SctlData.Octl.DISP.nOutNum);
            this.chkDSPM.Checked = SctlData.Octl.DSPM.bOutput;
            this.edtDSPM.SetValue(SctlData.Octl.DSPM.nOutIntv);
            this.cmbDSPM.SetCurrentSelByKey(SctlData.Octl.DSPM.nOutNum);
            this.chkREAC.Checked = SctlData.Octl.REAC.bOutput;
            this.edtREAC.SetValue(SctlData.Octl.REAC.nOutIntv);
            this.cmbREAC.SetCurrentSelByKey(SctlData.Octl.REAC.nOutNum);
            this.chkSTRN.Checked = SctlData.Octl.STRN.bOutput;
            this.edtSTRN.SetValue(SctlData.Octl.STRN.nOutIntv);
            // STRN can hold keys 3 to 6, which only the strain and stress combos offer.
            this.cmbSTRN.SetCurrentSelByKey(SctlData.Octl.STRN.nOutNum);
            this.chkSTNM.Checked = SctlData.Octl.STNM.bOutput;
            this.edtSTNM.SetValue(SctlData.Octl.STNM.nOutIntv);
            this.cmbSTNM.SetCurrentSelByKey(SctlData.Octl.STNM.nOutNum);
            this.chkSNMX.Checked = SctlData.Octl.SNMX.bOutput;
            this.edtSNMX.SetValue(SctlData.Octl.SNMX.nOutIntv);
            this.cmbSNMX.SetCurrentSelByKey(SctlData.Octl.SNMX.nOutNum);
            this.chkSNMN.Checked = SctlData.Octl.SNMN.bOutput;
            this.edtSNMN.SetValue(SctlData.Octl.SNMN.nOutIntv);
            this.cmbSNMN.SetCurrentSelByKey(SctlData.Octl.SNMN.nOutNum);
            this.chkSTRS.Checked = SctlData.Octl.STRS.bOutput;
            this.edtSTRS.SetValue(SctlData.Octl.STRS.nOutIntv);
            this.cmbSTRS.SetCurrentSelByKey(SctlData.Octl.STRS.nOutNum);
            this.chkSTSM.Checked = SctlData.Octl.STSM.bOutput;
            this.edtSTSM.SetValue(SctlData.Octl.STSM.nOutIntv);
            this.cmbSTSM.SetCurrentSelByKey(SctlData.Octl.STSM.nOutNum);
            this.chkSSMX.Checked = SctlData.Octl.SSMX.bOutput;
            this.edtSSMX.SetValue(SctlData.Octl.SSMX.nOutIntv);
            this.cmbSSMX.SetCurrentSelByKey(SctlData.Octl.SSMX.nOutNum);
            this.chkSSMN.Checked = SctlData.Octl.SSMN.bOutput;
            this.edtSSMN.SetValue(SctlData.Octl.SSMN.nOutIntv);
            this.cmbSSMN.SetCurrentSelByKey(SctlData.Octl.SSMN.nOutNum);
            this.chkDPRS.Checked = SctlData.Octl.DPRS.bOutput;
            this.edtDPRS.SetValue(SctlData.Octl.DPRS.nOutIntv);
            this.cmbDPRS.SetCurrentSelByKey(SctlData.Octl.DPRS.nOutNum);
            this.chkDPRM.Checked = SctlData.Octl.DPRM.bOutput;
            this.edtDPRM.SetValue(SctlData.Octl.DPRM.nOutIntv);
            this.cmbDPRM.SetCurrentSelByKey(SctlData.Octl.DPRM.nOutNum);
            this.chkPRES.Checked = SctlData.Octl.PRES.bOutput;
            this.edtPRES.SetValue(SctlData.Octl.PRES.nOutIntv);
            this.cmbPRES.SetCurrentSelByKey(SctlData.Octl.PRES.nOutNum);
            this.chkPRSM.Checked = SctlData.Octl.PRSM.bOutput;
            this.edtPRSM.SetValue(SctlData.Octl.PRSM.nOutIntv);
            this.cmbPRSM.SetCurrentSelByKey(SctlData.Octl.PRSM.nOutNum);
            // Runs after all checkbox states have been loaded, because the enabled state is
            // derived from them.
            this.SetInitWLEnableDisable();
            // Covers every output row, keys 0 to 14, in SetOctlEnableDisable. This must change if
            // a row is added.
            for (uint i = 0; i < 15; i++)
            {
                this.SetOctlEnableDisable(i);
            }

            // Loading values into edtALP fires OnTextChangedALP and sets this flag. It is cleared
            // last so that only edits the user makes after loading count as changes.
            _isChangedALP = false;
            
        }
        /// <summary>
        /// Reads every control into SctlData without validation, including disabled and hidden
        /// ones. A setting turned off in the dialog therefore still saves the number shown in its
        /// box.
        /// </summary>
        public override bool Dlg2Data()
        {
            // Analysis
            // 해석제어 탭
            SctlData.Actl.dIncTime = this.edtIncTime.GetValue();
            // edtStep and edtMaxIteration are integer fields. The result of GetValue is cast to
            // uint, so a negative entry wraps around rather than being rejected.
            SctlData.Actl.nStep = (uint)this.edtStep.GetValue();
            // The key comes straight from the combo item, so it matches the 0 to 3 values
            // SetChangeIntgMethod switches on.
            SctlData.Actl.nIntgMethod = this.cmbIntgMethod.GetCurSelKey();
            // Example: stored key 3 with dALP 0.25 and dP 0.5. Data2Dlg shows 0.5 in edtALP, so
            // saving writes 0.5 here and again into dP below.
            SctlData.Actl.dALP = this.edtALP.GetValue();
            SctlData.Actl.dDLT = this.edtDLT.GetValue();
            // Same cast as nStep, applied to the integer iteration box.
            SctlData.Actl.nMaxIteration = (uint)this.edtMaxIteration.GetValue();
            SctlData.Actl.dForcNorm = this.edtForcNorm.GetValue();
            SctlData.Actl.dForcNormRatio = this.edtForcNormRatio.GetValue();
            SctlData.Actl.nConvergence = this.cmbConvergence.GetCurSelKey();
            SctlData.Actl.nDensMatrix = this.cmbDensMatrix.GetCurSelKey();
            SctlData.Actl.bRayleigh = this.chkRayleigh.Checked;
            SctlData.Actl.dAlpha = this.edtAlpha.GetValue();
            SctlData.Actl.dBeta = this.edtBeta.GetValue();
            SctlData.Actl.bInitWL = this.chkInitWL.Checked;
            SctlData.Actl.dInitWL = this.edtInitWL.GetValue();
            // The WLFC key is saved whatever the water-level checkbox state.
            SctlData.Actl.WlfcK = this.cmbWlfc.GetCurSelKey();
            SctlData.Actl.bDrain = this.chkDrain.Checked;

            // Permeability flag and density are stored together, as in Data2Dlg.
            SctlData.Actl.bPermeability = this.chkKw.Checked;
            SctlData.Actl.dKwDensity = this.edtKwDensity.GetValue();
            SctlData.Actl.bUseWaterDensity = this.chkUseWaterDensity.Checked;
            SctlData.Actl.dWaterDensity = this.edtWaterDensity.GetValue();
            // dP and dALP are both read from the same edtALP box. Whichever method is chosen, the
            // two fields always receive the same value on save.
            SctlData.Actl.dP = this.edtALP.GetValue();
            // Saved even when the checkbox is hidden for stage settings, so the loaded value is
            // kept unless changed.
            SctlData.Actl.bIAABB = this.chkIAABB.Checked;
            // Any index other than 0 is saved as order 3, including -1 when nothing is selected.
            if (this.cmbP.SelectedIndex == 0)
            {
                SctlData.Actl.nSSST = 2;
            }
            else
            {
                SctlData.Actl.nSSST = 3;
            }
            // Any index other than 0 is saved as order 2.
            if (this.cmbQ.SelectedIndex==0)
            {
                SctlData.Actl.nSSLQ = 1;
            }
            else
            {
                SctlData.Actl.nSSLQ = 2;
            }
            // θ values are saved whatever order is selected. With order 2, θ3 still stores its
            // disabled box's value.
            SctlData.Actl.dSSST1 = this.txtP_1.GetValue();
            SctlData.Actl.dSSST2 = this.txtP_2.GetValue();
            SctlData.Actl.dSSST3 = this.txtP_3.GetValue();
            SctlData.Actl.dSSLQ1 = this.txtQ_1.GetValue();
            SctlData.Actl.dSSLQ2 = this.txtQ_2.GetValue();
            // 출력제어 탭
            SctlData.Octl.DISP.bOutput = this.chkDISP.Checked;
            // Output intervals are stored as unsigned step counts, and the same cast applies to
            // every row below.
            SctlData.Octl.DISP.nOutIntv = (uint)this.edtDISP.GetValue();
            // Medium key for the row, taken from the selected combo item.
            SctlData.Octl.DISP.nOutNum = this.cmbDISP.GetCurSelKey();
            SctlData.Octl.DSPM.bOutput = this.chkDSPM.Checked;
            SctlData.Octl.DSPM.nOutIntv = (uint)this.edtDSPM.GetValue();
            SctlData.Octl.DSPM.nOutNum = this.cmbDSPM.GetCurSelKey();
            SctlData.Octl.REAC.bOutput = this.chkREAC.Checked;
            SctlData.Octl.REAC.nOutIntv = (uint)this.edtREAC.GetValue();
            SctlData.Octl.REAC.nOutNum = this.cmbREAC.GetCurSelKey();
            SctlData.Octl.STRN.bOutput = this.chkSTRN.Checked;
            SctlData.Octl.STRN.nOutIntv = (uint)this.edtSTRN.GetValue();
            // Key 3 to 6 is possible here, since this combo offers them.
            SctlData.Octl.STRN.nOutNum = this.cmbSTRN.GetCurSelKey();
            SctlData.Octl.STNM.bOutput = this.chkSTNM.Checked;
            SctlData.Octl.STNM.nOutIntv = (uint)this.edtSTNM.GetValue();
            SctlData.Octl.STNM.nOutNum = this.cmbSTNM.GetCurSelKey();
            SctlData.Octl.SNMX.bOutput = this.chkSNMX.Checked;
            SctlData.Octl.SNMX.nOutIntv = (uint)this.edtSNMX.GetValue();
            SctlData.Octl.SNMX.nOutNum = this.cmbSNMX.GetCurSelKey();
            SctlData.Octl.SNMN.bOutput = this.chkSNMN.Checked;
            SctlData.Octl.SNMN.nOutIntv = (uint)this.edtSNMN.GetValue();
            SctlData.Octl.SNMN.nOutNum = this.cmbSNMN.GetCurSelKey();
            SctlData.Octl.STRS.bOutput = this.chkSTRS.Checked;
            SctlData.Octl.STRS.nOutIntv = (uint)this.edtSTRS.GetValue();
            SctlData.Octl.STRS.nOutNum = this.cmbSTRS.GetCurSelKey();
            SctlData.Octl.STSM.bOutput = this.chkSTSM.Checked;
            SctlData.Octl.STSM.nOutIntv = (uint)this.edtSTSM.GetValue();
            SctlData.Octl.STSM.nOutNum = this.cmbSTSM.GetCurSelKey();
            SctlData.Octl.SSMX.bOutput = this.chkSSMX.Checked;
            SctlData.Octl.SSMX.nOutIntv = (uint)this.edtSSMX.GetValue();
            SctlData.Octl.SSMX.nOutNum = this.cmbSSMX.GetCurSelKey();
            SctlData.Octl.SSMN.bOutput = this.chkSSMN.Checked;
            SctlData.Octl.SSMN.nOutIntv = (uint)this.edtSSMN.GetValue();
            SctlData.Octl.SSMN.nOutNum = this.cmbSSMN.GetCurSelKey();
            SctlData.Octl.DPRS.bOutput = this.chkDPRS.Checked;
            SctlData.Octl.DPRS.nOutIntv = (uint)this.edtDPRS.GetValue();
            SctlData.Octl.DPRS.nOutNum = this.cmbDPRS.GetCurSelKey();
            SctlData.Octl.DPRM.bOutput = this.chkDPRM.Checked;
            SctlData.Octl.DPRM.nOutIntv = (uint)this.edtDPRM.GetValue();
            SctlData.Octl.DPRM.nOutNum = this.cmbDPRM.GetCurSelKey();

            // The two pore-water-pressure rows follow the same three-field pattern as the rows
            // above.
            SctlData.Octl.PRES.bOutput = this.chkPRES.Checked;
            SctlData.Octl.PRES.nOutIntv = (uint)this.edtPRES.GetValue();
            SctlData.Octl.PRES.nOutNum = this.cmbPRES.GetCurSelKey();
            SctlData.Octl.PRSM.bOutput = this.chkPRSM.Checked;
            SctlData.Octl.PRSM.nOutIntv = (uint)this.edtPRSM.GetValue();
            SctlData.Octl.PRSM.nOutNum = this.cmbPRSM.GetCurSelKey();
            // No failure path exists here, so OnClickedBtnOK always goes on to close the form.
            return true;
        }
        #endregion

        #region Event Function
        /// <summary>
        /// Relabels and enables the controls that depend on the integration method key (0 to 3,
        /// added in InitCtrls). δ is enabled only for key 1. The shared edtALP box is enabled for
        /// every key except 3, and the SSST/SSLQ groups are enabled only for key 3.
        /// </summary>
        private void SetChangeIntgMethod()
        {
            // Reads the key, not the index. For example, key 2 relabels edtALP to θ and may write
            // 1.4.
            uint val = this.cmbIntgMethod.GetCurSelKey();
            // Writing a default with SetValue fires OnTextChangedALP and sets the flag. The value
            // saved here is put back afterwards, so a default does not count as a user edit.
            bool wasChangedALP = _isChangedALP;
            switch (val)
            {
                case 0:
                    // Key 0 shows the IDIAG caption with a default of 1.
                    lblALP.Text = TM._LS("IDS_IDIAG");

                    // The default for each method is written only while the user has not typed
                    // into edtALP. Once the user edits it, switching method keeps the typed value.
                    if (!_isChangedALP)
                        this.edtALP.SetValue(1);
                    break;

                case 1:
                    // Key 1 shows α with a default of 0.25, and is the only key that also enables
                    // δ.
                    lblALP.Text = TM._LS("IDS_ALPHA");
                    if (!_isChangedALP)
                        this.edtALP.SetValue(0.25);
                    break;

                case 2:                
                    // Key 2 shows θ with a default of 1.4.
                    lblALP.Text = TM._LS("IDS_THETA");
                    if (!_isChangedALP)
                        this.edtALP.SetValue(1.4);
                    break;

                // Key 3 leaves the label and value unchanged, because edtALP is disabled for it
                // below and its value is handled as dP.
                case 3:

                    break;
                default:
                    
                    break;
            }
            // Restores the flag captured before the switch. Example: user picks key 1 without
            // typing, then key 2. edtALP goes from 0.25 to 1.4 and the flag stays false. If the
            // user had typed 0.3 first, key 2 would keep 0.3.
            _isChangedALP = wasChangedALP;

            // δ is used only by key 1, so it is disabled for every other key, including any
            // unknown one.
            this.lblDLT.Enabled = this.edtDLT.Enabled = (val == 1);


            this.lblALP.Enabled = this.edtALP.Enabled = ((val != 3));


            // Key 3 enables both order groups. Inside them, θ3 and θ2 follow cmbP and cmbQ through
            // their own handlers.
            this.grpSSST.Enabled = this.grpSSLQ.Enabled = (val == 3);
            
        }

        /// <summary>
        /// type is an index from 0 to 14 in the order of the output rows, from DISP to PRSM. Each
        /// value enables a row's interval box and medium combo only when that row's checkbox is
        /// ticked. Any other value does nothing.
        /// </summary>
        protected void SetOctlEnableDisable(uint type)
        {
            switch (type)
            {
                // Each case number equals the value its checkbox Click handler passes, such as 0
                // from OnClickedBtnDISP. Data2Dlg's loop passes 0 to 14 in turn.
                case 0:
                    this.edtDISP.Enabled = this.chkDISP.Checked;
                    this.cmbDISP.Enabled = this.chkDISP.Checked;
                    break;

                case 1:
                    this.edtDSPM.Enabled = this.chkDSPM.Checked;
                    this.cmbDSPM.Enabled = this.chkDSPM.Checked;
                    break;

                case 2:
                    this.edtREAC.Enabled = this.chkREAC.Checked;
                    this.cmbREAC.Enabled = this.chkREAC.Checked;
                    break;

                case 3:
                    this.edtSTRN.Enabled = this.chkSTRN.Checked;
                    this.cmbSTRN.Enabled = this.chkSTRN.Checked;
                    break;

                case 4:
                    this.edtSTNM.Enabled = this.chkSTNM.Checked;
                    this.cmbSTNM.Enabled = this.chkSTNM.Checked;
                    break;

                case 5:
                    this.edtSNMX.Enabled = this.chkSNMX.Checked;
                    this.cmbSNMX.Enabled = this.chkSNMX.Checked;
                    break;

                case 6:
                    this.edtSNMN.Enabled = this.chkSNMN.Checked;
                    this.cmbSNMN.Enabled = this.chkSNMN.Checked;
                    break;

                case 7:
                    this.edtSTRS.Enabled = this.chkSTRS.Checked;
                    this.cmbSTRS.Enabled = this.chkSTRS.Checked;
                    break;

                case 8:
                    this.edtSTSM.Enabled = this.chkSTSM.Checked;
                    this.cmbSTSM.Enabled = this.chkSTSM.Checked;
                    break;

                case 9:
                    this.edtSSMX.Enabled = this.chkSSMX.Checked;
                    this.cmbSSMX.Enabled = this.chkSSMX.Checked;
                    break;

                case 10:
                    this.edtSSMN.Enabled = this.chkSSMN.Checked;
                    this.cmbSSMN.Enabled = this.chkSSMN.Checked;
                    break;

                case 11:
                    this.edtDPRS.Enabled = this.chkDPRS.Checked;
                    this.cmbDPRS.Enabled = this.chkDPRS.Checked;
                    break;

                case 12:
                    this.edtDPRM.Enabled = this.chkDPRM.Checked;
                    this.cmbDPRM.Enabled = this.chkDPRM.Checked;
                    break;
                case 13:
                    this.edtPRES.Enabled = this.chkPRES.Checked;
                    this.cmbPRES.Enabled = this.chkPRES.Checked;
                    break;
                case 14:
                    this.edtPRSM.Enabled = this.chkPRSM.Checked;
                    this.cmbPRSM.Enabled = this.chkPRSM.Checked;
                    break;
            }
        }
        /// <summary>
        /// Everything in the water-level group depends on chkInitWL. The density fields also need
        /// their own checkbox ticked, so turning the group back on restores each sub-option's
        /// state.
        /// </summary>
        private void SetInitWLEnableDisable()
        {
            // Example: chkInitWL ticked, cmbWlfc at index 2, chkKw clear. cmbWlfc, chkDrain, chkKw
            // and chkUseWaterDensity are enabled, while the initial level box and the Kw density
            // controls are disabled.
            bool bEnabled = this.chkInitWL.Checked;
            // The same index-0 rule as OnSelectedIndexChangedCmbWlfc, here also gated by the group
            // checkbox.
            this.edtInitWL.Enabled = bEnabled && this.cmbWlfc.SelectedIndex == 0;
            this.untInitWL.Enabled = bEnabled && this.cmbWlfc.SelectedIndex == 0;
            this.cmbWlfc.Enabled = bEnabled;
            // chkDrain has no handler of its own. It only follows the group checkbox.
            this.chkDrain.Enabled = bEnabled;

            this.chkKw.Enabled = bEnabled;
            // The pore-water density trio needs both the group and chkKw ticked.
            this.lblKwDensity.Enabled = bEnabled && this.chkKw.Checked;
            this.edtKwDensity.Enabled = bEnabled && this.chkKw.Checked;
            this.untKwDensity.Enabled = bEnabled && this.chkKw.Checked;
            this.chkUseWaterDensity.Enabled = bEnabled;
            this.lblWaterDensity.Enabled = bEnabled && this.chkUseWaterDensity.Checked;
            this.edtWaterDensity.Enabled = bEnabled && this.chkUseWaterDensity.Checked;
            this.untWaterDensity.Enabled = bEnabled && this.chkUseWaterDensity.Checked;
        }

        /// <summary>
        /// Fires once when the form is first shown, after the constructor has built and localized
        /// the controls.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // InitCtrls fills the combo items that Data2Dlg selects by key, so it must run first.
            // The constructor has already applied the language strings.
            this.InitCtrls();	// Language 적용 후... 컨트롤 초기화해야 됨
            this.Data2Dlg();
            // For stage-specific settings the AA,BB checkbox is hidden. Its value is still loaded
            // and saved by Data2Dlg and Dlg2Data.
            if (this.IsStageSctl)
            {
                this.chkIAABB.Hide();
                return;
            }
            // Shown for the non-stage case, so the checkbox is visible whenever IsStageSctl is
            // false at load.
            this.chkIAABB.Show();
        }

        private void OnClickedBtnOK(object sender, EventArgs e)
        {
            // The form closes with OK only if the values were written back. Dlg2Data currently
            // always returns true.
            if (!this.Dlg2Data())
            {
                return;
            }
            // Setting DialogResult ends a modal ShowDialog. Close also closes the form when it was
            // shown modelessly.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Dlg2Data is not called, so SctlData keeps exactly the values it had when the dialog
        /// opened.
        /// </summary>
        private void OnClickedBtnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs on every selection change. Together with _isChangedALP, it fills method defaults
        /// into edtALP only until the user types there.
        /// </summary>
        private void OnSelectedIndexChangedIntgMethod(object sender, EventArgs e)
        {
            this.SetChangeIntgMethod();
        }

        /// <summary>
        /// Recomputes the whole group, not just this checkbox's own controls, so ticking it again
        /// restores each sub-option's enabled state.
        /// </summary>
        private void OnClickedChkInitWL(object sender, EventArgs e)
        {
            this.SetInitWLEnableDisable();
        }
        /// <summary>
        /// Sets the density controls from this checkbox alone, without checking chkInitWL. That is
        /// safe only because this checkbox can be clicked only while the group is enabled.
        /// </summary>
        private void OnClickedChkWaterDensity(object sender, EventArgs e)
        {
            bool bEnabled = this.chkUseWaterDensity.Checked;
            this.lblWaterDensity.Enabled = bEnabled;
            this.edtWaterDensity.Enabled = bEnabled;
            this.untWaterDensity.Enabled = bEnabled;
        }
        /// <summary>
        /// Mirrors OnClickedChkWaterDensity for the pore-water density trio. It can be clicked only
        /// while the group is enabled.
        /// </summary>
        private void OnClickedChkKw(object sender, EventArgs e)
        {
            bool bEnabled = this.chkKw.Checked;
            this.lblKwDensity.Enabled = bEnabled;
            this.edtKwDensity.Enabled = bEnabled;
            this.untKwDensity.Enabled = bEnabled;
        }

        /// <summary>
        /// Each row handler passes its own row index to SetOctlEnableDisable, in the order DISP 0
        /// through PRSM 14.
        /// </summary>
        private void OnClickedBtnDISP(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(0);
        }

        private void OnClickedBtnDSPM(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(1);
        }

        private void OnClickedBtnREAC(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(2);
        }

        private void OnClickedBtnSTRN(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(3);
        }

        private void OnClickedBtnSTNM(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(4);
        }

        private void OnClickedBtnSNMX(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(5);
        }

        private void OnClickedBtnSNMN(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(6);
        }

        private void OnClickedBtnSTRS(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(7);
        }

        private void OnClickedBtnSTSM(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(8);
        }

        private void OnClickedBtnSSMX(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(9);
        }

        private void OnClickedBtnSSMN(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(10);
        }

        private void OnClickedBtnDPRS(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(11);
        }

        private void OnClickedBtnDPRM(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(12);
        }
        private void OnClickedBtnPRES(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(13);
        }

        private void OnClickedBtnPRSM(object sender, EventArgs e)
        {
            this.SetOctlEnableDisable(14);
        }
        /// <summary>
        /// Set by OnTextChangedALP, read and restored by SetChangeIntgMethod, and cleared at the
        /// end of Data2Dlg. It starts false, so the first method selection may write its default.
        /// </summary>
        private bool _isChangedALP = false;
        /// <summary>
        /// Any text change counts as a user edit, including changes made by code, which is why
        /// Data2Dlg clears the flag once it finishes loading.
        /// </summary>
        private void OnTextChangedALP(object sender, EventArgs e)
        {
            _isChangedALP = true;
        }

        /// <summary>
        /// The same two assignments as at the end of Data2Dlg, so a loaded state and a clicked
        /// state give identical results.
        /// </summary>
        private void OnClickedChkRayleigh(object sender, EventArgs e)
        {
            this.lblAlpha.Enabled = this.edtAlpha.Enabled = this.chkRayleigh.Checked;
            this.lblBeta.Enabled = this.edtBeta.Enabled = this.chkRayleigh.Checked;
        }
        /// <summary>
        /// The initial water-level box is enabled only when the first WLFC entry is selected.
        /// </summary>
        private void OnSelectedIndexChangedCmbWlfc(object sender, EventArgs e)
        {
            // Example: selecting index 1 disables the initial water-level box and its unit label,
            // and going back to index 0 enables them.
            bool bEnabled = this.cmbWlfc.SelectedIndex == 0;
            this.untInitWL.Enabled = this.edtInitWL.Enabled = bEnabled;
        }

        #endregion
        /// <summary>
        /// Order 2 (index 0) uses θ1 and θ2, so θ3 is disabled. Order 3 (index 1) enables it.
        /// </summary>
        private void cmbp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 matches neither branch and leaves θ3's enabled state as it was.
            if (this.cmbP.SelectedIndex == 0)
            {
                this.lblP_3.Enabled = this.txtP_3.Enabled = false;
            }
            else if (this.cmbP.SelectedIndex == 1)
            {
                this.lblP_3.Enabled = this.txtP_3.Enabled = true;
            }
        }

        /// <summary>
        /// Order 1 (index 0) uses only θ1, so θ2 is disabled. Order 2 (index 1) enables it.
        /// </summary>
        private void cmbQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with cmbP, an index of -1 leaves θ2 unchanged.
            if (this.cmbQ.SelectedIndex == 0)
            {
                this.lblQ_2.Enabled = this.txtQ_2.Enabled = false;
            }
            else if (this.cmbQ.SelectedIndex == 1)
            {
                this.lblQ_2.Enabled = this.txtQ_2.Enabled = true;
            }
        }
    }
}
