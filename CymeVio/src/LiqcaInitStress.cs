/*
 * Dialog that takes four initial-stress components and an optional function key, applies them to
 * picked 2D elements or meshes, and writes them to a chosen load set. The constructor builds the
 * controls, adds the function combo by hand, replaces the texts with translations and subscribes
 * to selection changes; the Load event then runs InitCtrls followed by Data2Dlg. The pick type set
 * through cmbType is held on btnSelectElements, and Dlg2Data and AddPreviewData both read it to
 * decide whether picked keys are meshes that need expanding to element keys. OK and Apply store
 * through Dlg2Data, while each change of selection refreshes the preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using System.Resources;

namespace CymeVio
{
    /// <summary>
    /// InitCtrls, Data2Dlg, Dlg2Data, AddPreviewData and ApplyLanguage are overrides of LFormBase
    /// members, so the base form can call them besides the handlers in this class.
    /// </summary>
    public class LiqcaInitStress : LFormBase
    {
        /// <summary>
        /// Owns the UnitText, UnitLable, LoadSetComboBox and FunctionComboBox instances built with
        /// it, including cmbFuncSig, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox grpInitialStress;
        private UnitText txtSigXY;
        private Label lblSigXY;
        private UnitText txtSigZ;
        private UnitText txtSigY;
        private UnitText txtSigX;
        private Label lblSigUnit;
        private UnitLable untSig;
        private Button btnFunction;
        private Label label5;
        private Label lblValue;
        private Label lblSigZ;
        private Label lblSigY;
        private Label lblSigX;
        private SelectButton btnSelectElements;
        private Label lblType;
        private Button btnLoadSet;
        private Label lblLoadSet;
        private ComboBox cmbType;
        private GroupBox grpObject;
        private LoadSetComboBox cmbLoadSet;
        private Button btnPreview;
        private Button btnReset;
        private Button btnOK;
        private Button btnClose;
        private Button btnApply;
        /// <summary>
        /// Not created in InitializeComponent; it stays null until the constructor runs
        /// InitCustomCtrl.
        /// </summary>
        private FunctionComboBox cmbFuncSig;
        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not on the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiqcaInitStress));
			this.grpInitialStress = new System.Windows.Forms.GroupBox();
			this.txtSigXY = new GTS2D_adp.UnitText(this.components);
			this.lblSigXY = new System.Windows.Forms.Label();
			this.txtSigZ = new GTS2D_adp.UnitText(this.components);
			this.txtSigY = new GTS2D_adp.UnitText(this.components);
			this.txtSigX = new GTS2D_adp.UnitText(this.components);
			this.lblSigUnit = new System.Windows.Forms.Label();
			this.untSig = new GTS2D_adp.UnitLable(this.components);
			this.btnFunction = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.lblValue = new System.Windows.Forms.Label();
			this.lblSigZ = new System.Windows.Forms.Label();
			this.lblSigY = new System.Windows.Forms.Label();
			this.lblSigX = new System.Windows.Forms.Label();
			this.btnSelectElements = new GTS2D_adp.SelectButton();
			this.lblType = new System.Windows.Forms.Label();
			this.btnLoadSet = new System.Windows.Forms.Button();
			this.lblLoadSet = new System.Windows.Forms.Label();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.grpObject = new System.Windows.Forms.GroupBox();
			this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.grpInitialStress.SuspendLayout();
			this.grpObject.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpInitialStress
			// 
			this.grpInitialStress.Controls.Add(this.txtSigXY);
			this.grpInitialStress.Controls.Add(this.lblSigXY);
			this.grpInitialStress.Controls.Add(this.txtSigZ);
			this.grpInitialStress.Controls.Add(this.txtSigY);
			this.grpInitialStress.Controls.Add(this.txtSigX);
			this.grpInitialStress.Controls.Add(this.lblSigUnit);
			this.grpInitialStress.Controls.Add(this.untSig);
			this.grpInitialStress.Controls.Add(this.btnFunction);
			this.grpInitialStress.Controls.Add(this.label5);
			this.grpInitialStress.Controls.Add(this.lblValue);
			this.grpInitialStress.Controls.Add(this.lblSigZ);
			this.grpInitialStress.Controls.Add(this.lblSigY);
			this.grpInitialStress.Controls.Add(this.lblSigX);
			this.grpInitialStress.Location = new System.Drawing.Point(8, 115);
			this.grpInitialStress.Name = "grpInitialStress";
			this.grpInitialStress.Size = new System.Drawing.Size(269, 154);
			this.grpInitialStress.TabIndex = 9;
			this.grpInitialStress.TabStop = false;
			this.grpInitialStress.Text = "초기응력";
			// 
			// txtSigXY
			// 
			this.txtSigXY.Location = new System.Drawing.Point(60, 95);
			this.txtSigXY.Name = "txtSigXY";
			this.txtSigXY.Size = new System.Drawing.Size(87, 21);
			this.txtSigXY.TabIndex = 6;
			this.txtSigXY.Text = "0";
			this.txtSigXY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSigXY.TransValue = true;
			this.txtSigXY.UnitType = 0;
			this.txtSigXY.UnitValue = 0D;
			this.txtSigXY.valueTypeDouble = true;
			// 
			// lblSigXY
			// 
			this.lblSigXY.AutoSize = true;
			this.lblSigXY.Location = new System.Drawing.Point(9, 100);
			this.lblSigXY.Name = "lblSigXY";
			this.lblSigXY.Size = new System.Drawing.Size(49, 12);
			this.lblSigXY.TabIndex = 5;
			this.lblSigXY.Text = "Sig-XZ\'";
			this.lblSigXY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSigZ
			// 
			this.txtSigZ.Location = new System.Drawing.Point(60, 68);
			this.txtSigZ.Name = "txtSigZ";
			this.txtSigZ.Size = new System.Drawing.Size(87, 21);
			this.txtSigZ.TabIndex = 8;
			this.txtSigZ.Text = "0";
			this.txtSigZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSigZ.TransValue = true;
			this.txtSigZ.UnitType = 0;
			this.txtSigZ.UnitValue = 0D;
			this.txtSigZ.valueTypeDouble = true;
			// 
			// txtSigY
			// 
			this.txtSigY.Location = new System.Drawing.Point(60, 124);
			this.txtSigY.Name = "txtSigY";
			this.txtSigY.Size = new System.Drawing.Size(87, 21);
			this.txtSigY.TabIndex = 4;
			this.txtSigY.Text = "0";
			this.txtSigY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSigY.TransValue = true;
			this.txtSigY.UnitType = 0;
			this.txtSigY.UnitValue = 0D;
			this.txtSigY.valueTypeDouble = true;
			// 
			// txtSigX
			// 
			this.txtSigX.Location = new System.Drawing.Point(60, 41);
			this.txtSigX.Name = "txtSigX";
			this.txtSigX.Size = new System.Drawing.Size(87, 21);
			this.txtSigX.TabIndex = 2;
			this.txtSigX.Text = "0";
			this.txtSigX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSigX.TransValue = true;
			this.txtSigX.UnitType = 0;
			this.txtSigX.UnitValue = 0D;
			this.txtSigX.valueTypeDouble = true;
			// 
			// lblSigUnit
			// 
			this.lblSigUnit.AutoSize = true;
			this.lblSigUnit.Location = new System.Drawing.Point(152, 127);
			this.lblSigUnit.Name = "lblSigUnit";
			this.lblSigUnit.Size = new System.Drawing.Size(37, 12);
			this.lblSigUnit.TabIndex = 9;
			this.lblSigUnit.Text = "단위 :";
			this.lblSigUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// untSig
			// 
			this.untSig.AutoSize = true;
			this.untSig.Location = new System.Drawing.Point(195, 127);
			this.untSig.Name = "untSig";
			this.untSig.Size = new System.Drawing.Size(65, 12);
			this.untSig.TabIndex = 10;
			this.untSig.Text = "tonf/mm^2";
			this.untSig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untSig.UnitType = 0;
			// 
			// btnFunction
			// 
			this.btnFunction.Location = new System.Drawing.Point(154, 66);
			this.btnFunction.Name = "btnFunction";
			this.btnFunction.Size = new System.Drawing.Size(106, 23);
			this.btnFunction.TabIndex = 13;
			this.btnFunction.Text = "함수 ...";
			this.btnFunction.UseVisualStyleBackColor = true;
			this.btnFunction.Click += new System.EventHandler(this.btnFunction_Click);
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Location = new System.Drawing.Point(154, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(106, 21);
			this.label5.TabIndex = 11;
			this.label5.Text = "함수";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblValue
			// 
			this.lblValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblValue.Location = new System.Drawing.Point(60, 16);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(87, 21);
			this.lblValue.TabIndex = 0;
			this.lblValue.Text = "값";
			this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSigZ
			// 
			this.lblSigZ.AutoSize = true;
			this.lblSigZ.Location = new System.Drawing.Point(9, 71);
			this.lblSigZ.Name = "lblSigZ";
			this.lblSigZ.Size = new System.Drawing.Size(41, 12);
			this.lblSigZ.TabIndex = 7;
			this.lblSigZ.Text = "Sig-Z\'";
			this.lblSigZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSigY
			// 
			this.lblSigY.AutoSize = true;
			this.lblSigY.Location = new System.Drawing.Point(9, 125);
			this.lblSigY.Name = "lblSigY";
			this.lblSigY.Size = new System.Drawing.Size(41, 12);
			this.lblSigY.TabIndex = 3;
			this.lblSigY.Text = "Sig-Y\'";
			this.lblSigY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSigX
			// 
			this.lblSigX.AutoSize = true;
			this.lblSigX.Location = new System.Drawing.Point(9, 45);
			this.lblSigX.Name = "lblSigX";
			this.lblSigX.Size = new System.Drawing.Size(41, 12);
			this.lblSigX.TabIndex = 1;
			this.lblSigX.Text = "Sig-X\'";
			this.lblSigX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSelectElements
			// 
			this.btnSelectElements.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnSelectElements.Checked = true;
			this.btnSelectElements.GroupControl = null;
			this.btnSelectElements.GroupMode = true;
			this.btnSelectElements.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectElements.Image")));
			this.btnSelectElements.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectElements.InActiveForm = true;
			this.btnSelectElements.Location = new System.Drawing.Point(9, 43);
			this.btnSelectElements.MultiSelectionMode = true;
			this.btnSelectElements.Name = "btnSelectElements";
			this.btnSelectElements.OrgText = "";
			this.btnSelectElements.SelectMode = true;
			this.btnSelectElements.SelectType = GTS2D_adp.SelectType.Element2D;
			this.btnSelectElements.Size = new System.Drawing.Size(251, 23);
			this.btnSelectElements.TabIndex = 0;
			this.btnSelectElements.TabStop = true;
			this.btnSelectElements.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
			this.btnSelectElements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectElements.UseVisualStyleBackColor = true;
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Location = new System.Drawing.Point(9, 21);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(29, 12);
			this.lblType.TabIndex = 1;
			this.lblType.Text = "종류";
			// 
			// btnLoadSet
			// 
			this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
			this.btnLoadSet.Location = new System.Drawing.Point(251, 6);
			this.btnLoadSet.Name = "btnLoadSet";
			this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
			this.btnLoadSet.TabIndex = 7;
			this.btnLoadSet.UseVisualStyleBackColor = true;
			this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
			// 
			// lblLoadSet
			// 
			this.lblLoadSet.Location = new System.Drawing.Point(8, 8);
			this.lblLoadSet.Name = "lblLoadSet";
			this.lblLoadSet.Size = new System.Drawing.Size(59, 20);
			this.lblLoadSet.TabIndex = 5;
			this.lblLoadSet.Text = "하중세트";
			this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Items.AddRange(new object[] {
            "2D 요소",
            "요소망"});
			this.cmbType.Location = new System.Drawing.Point(93, 17);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(167, 20);
			this.cmbType.TabIndex = 2;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedChanged);
			// 
			// grpObject
			// 
			this.grpObject.Controls.Add(this.cmbType);
			this.grpObject.Controls.Add(this.lblType);
			this.grpObject.Controls.Add(this.btnSelectElements);
			this.grpObject.Location = new System.Drawing.Point(8, 35);
			this.grpObject.Name = "grpObject";
			this.grpObject.Size = new System.Drawing.Size(269, 74);
			this.grpObject.TabIndex = 8;
			this.grpObject.TabStop = false;
			this.grpObject.Text = "요소선택";
			// 
			// cmbLoadSet
			// 
			this.cmbLoadSet.DisplayMember = "strValue";
			this.cmbLoadSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cmbLoadSet.DropDownHeight = 200;
			this.cmbLoadSet.FormattingEnabled = true;
			this.cmbLoadSet.IntegralHeight = false;
			this.cmbLoadSet.IsMeasuring = true;
			this.cmbLoadSet.ItemHeight = 12;
			this.cmbLoadSet.Location = new System.Drawing.Point(73, 8);
			this.cmbLoadSet.Name = "cmbLoadSet";
			this.cmbLoadSet.NewItemColor = System.Drawing.Color.DodgerBlue;
			this.cmbLoadSet.Size = new System.Drawing.Size(172, 18);
			this.cmbLoadSet.TabIndex = 6;
			this.cmbLoadSet.ValueMember = "Key";
			// 
			// btnPreview
			// 
			this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
			this.btnPreview.Location = new System.Drawing.Point(7, 276);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(25, 23);
			this.btnPreview.TabIndex = 5;
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnReset
			// 
			this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
			this.btnReset.Location = new System.Drawing.Point(35, 276);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(25, 23);
			this.btnReset.TabIndex = 6;
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(101, 276);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(55, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "확인";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(162, 276);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(55, 23);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(223, 276);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(55, 23);
			this.btnApply.TabIndex = 9;
			this.btnApply.Text = "적용";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// LiqcaInitStress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 313);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.grpInitialStress);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnLoadSet);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLoadSet);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.grpObject);
			this.Controls.Add(this.cmbLoadSet);
			this.Name = "LiqcaInitStress";
			this.Text = "InitialStress";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.grpInitialStress.ResumeLayout(false);
			this.grpInitialStress.PerformLayout();
			this.grpObject.ResumeLayout(false);
			this.grpObject.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

        public LiqcaInitStress()
        {
            InitializeComponent();

            // cmbFuncSig is created here, so this must run before ApplyLanguage and before
            // InitCtrls calls cmbFuncSig.Initialize on load.
            InitCustomCtrl();//수동설정 컨트롤러 초기화
            // Runs after InitCustomCtrl and after the designer texts are set, so its translations
            // overwrite the designer strings.
            ApplyLanguage();//in LFormBase
            // Tags this form's preview with the _LINS label, the same family as the T_LINS_CS
            // record built below.
            SetPreviewType(gdbAdapter.D_LABEL._LINS);
            // Subscribing last means no preview refresh can fire while the controls are still
            // being built.
            InitHandler();
        }

        /// <summary>
        /// Suspend/Resume brackets the late control addition, as in InitializeComponent.
        /// </summary>
        private void InitCustomCtrl()
        {
            this.grpInitialStress.SuspendLayout();
            this.SuspendLayout();

            // 
            // cmbFuncSig
            // 
            this.cmbFuncSig = new GTS2D_adp.FunctionComboBox(this.components);
            // Placed in the group's function column at x 154, beside the Sig-X' value box and
            // under the label5 header.
            this.grpInitialStress.Controls.Add(this.cmbFuncSig);
            this.cmbFuncSig.DisplayMember = "strValue";
            this.cmbFuncSig.FormattingEnabled = true;
            this.cmbFuncSig.Location = new System.Drawing.Point(154, 41);
            this.cmbFuncSig.Name = "cmbFuncSig";
            this.cmbFuncSig.Size = new System.Drawing.Size(106, 20);
            this.cmbFuncSig.TabIndex = 12;
            this.cmbFuncSig.ValueMember = "Key";

            this.grpInitialStress.ResumeLayout(false);
            this.grpInitialStress.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Also rebuilds cmbType's items, which clears any selected index, so it has to run before
        /// InitCtrls picks index 0.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.btnApply.Text = GTS2D_adp.TM._LS("IDS_APPLY");
            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            this.btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");

            this.grpInitialStress.Text = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS_INIT_STRS");
            // The " :" suffix is appended here, so the translated text must not carry its own
            // colon.
            this.lblSigUnit.Text = GTS2D_adp.TM._LS("IDS_UNIT") + " :";
            this.btnFunction.Text = GTS2D_adp.TM._LS("IDS_FUNCTION") + " ...";
            this.label5.Text = GTS2D_adp.TM._LS("IDS_FUNCTION");
            this.lblValue.Text = GTS2D_adp.TM._LS("IDS_VALUE");

            this.grpObject.Text = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS_SEL_ELEM");
            this.btnSelectElements.Text = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS_SEL_PLANE_ELEM");

            this.lblLoadSet.Text = GTS2D_adp.TM._LS("IDS_LOAD_SET");
            this.lblType.Text = GTS2D_adp.TM._LS("IDS_KIND");
            // Items are replaced with translated text; the designer's Korean strings are
            // overwritten, and cmbType_SelectedChanged compares against these same translations.
            this.cmbType.Items.Clear();
            this.cmbType.Items.AddRange(new object[]{
                GTS2D_adp.TM._LS("IDS_ADP_SELCCTRL_2DELEM"), GTS2D_adp.TM._LS("IDS_MESH") });

            this.Text = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS");
        }
        /// <summary>
        /// Runs on load and on every reset, so both combos are re-initialized each time and the
        /// pick type returns to 2D elements.
        /// </summary>
        public override void InitCtrls()
        {
            this.cmbLoadSet.Initialize();
            this.cmbFuncSig.Initialize();

            // All four boxes and the unit label share the stress unit type, so the shown unit
            // matches the numbers being edited.
            this.txtSigX.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);
            this.txtSigZ.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);
            this.txtSigXY.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);
            this.txtSigY.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);
            this.untSig.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);

            // Setting the index raises cmbType_SelectedChanged, which puts the select button back
            // to 2D element picking.
            this.cmbType.SelectedIndex = 0;
        }
        public override void Data2Dlg()
        {
            // Fields are filled from a freshly constructed record, so the dialog always opens, and
            // resets, with that record's default values rather than stored data.
            gdbAdapter.T_LINS_CS data = new gdbAdapter.T_LINS_CS();

            this.txtSigX.SetValue(data.dSigX);
            this.txtSigZ.SetValue(data.dSigZ);
            this.txtSigXY.SetValue(data.dSigXZ);
            this.txtSigY.SetValue(data.dSigY);
        }
        /// <summary>
        /// Returns false when no database is connected, when mesh expansion fails, or when AddLins
        /// fails; OK and Apply then leave the dialog open.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter DBA = DBAdapter.GetDocPoint();
            if (!DBA.isConnectDB())
                return false;

            gdbAdapter.T_LINS_CS data = new gdbAdapter.T_LINS_CS();

            data.dSigX = this.txtSigX.GetValue();
            data.dSigZ = this.txtSigZ.GetValue();
            // The shear field is named txtSigXY but its label reads Sig-XZ', and it maps to
            // dSigXZ.
            data.dSigXZ = this.txtSigXY.GetValue();
            data.dSigY = this.txtSigY.GetValue();
            // Only the stored data carries the function key; AddPreviewData leaves BaseFuncK at
            // its default, so the preview shows plain values without the function.
            data.BaseFuncK = this.cmbFuncSig.GetCurFuncKey();

            // An empty selection is passed on to AddLins unchanged; this method does no count
            // check of its own.
            List<uint> Objs = this.btnSelectElements.GetSelectedKeyList();

            // Mesh keys are expanded to their element keys before storing, so the load set always
            // receives element keys whatever the pick type.
            if(this.btnSelectElements.SelectType == SelectType.Mesh)
            {
                List<uint> ElemKeys = new List<uint>();
                // If the mesh-to-element lookup fails, nothing is written and OK/Apply leave the
                // dialog and selection as they were.
                if (!DBA.meshAdapter.GetElemKeyListByMeshK(Objs, out ElemKeys))
                    return false;

                // The selected list is cleared and refilled in place with element keys; whether
                // this also changes the button's own selection depends on GetSelectedKeyList
                // returning a copy.
                Objs.Clear();
                for (int i = 0; i < ElemKeys.Count; ++i)
                    Objs.Add(ElemKeys[i]);
            }

            // The load set is passed by its display text, not by its key.
            return DBA.loadAdapter.AddLins(Objs, data, this.cmbLoadSet.Text);
        }

        /// <summary>
        /// Only selection changes are hooked here; the button and combo handlers are wired in
        /// InitializeComponent.
        /// </summary>
        private void InitHandler()
        {
            this.btnSelectElements.SelectedKeyListChanged += new SelectButton.SelectedKeyListChangedEventHandler(btnSelectElements_SelectedKeyListChanged);
        }
        
        /// <summary>
        /// Builds the same stress record and key list as Dlg2Data but without the function key or
        /// load set, so a field added to one should be added to the other.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter DBA = DBAdapter.GetDocPoint();
            if (!DBA.isConnectDB())
                return false;

            gdbAdapter.T_LINS_CS data = new gdbAdapter.T_LINS_CS();

            data.dSigX = this.txtSigX.GetValue();
            data.dSigZ = this.txtSigZ.GetValue();
            data.dSigXZ = this.txtSigXY.GetValue();
            data.dSigY = this.txtSigY.GetValue();

            // Keys are expanded from meshes to elements just as in Dlg2Data, so the preview covers
            // the same elements that would be stored.
            List<uint> Objs = this.btnSelectElements.GetSelectedKeyList();

            if (this.btnSelectElements.SelectType == SelectType.Mesh)
            {
                List<uint> ElemKeys = new List<uint>();
                if (!DBA.meshAdapter.GetElemKeyListByMeshK(Objs, out ElemKeys))
                    return false;

                Objs.Clear();
                for (int i = 0; i < ElemKeys.Count; ++i)
                    Objs.Add(ElemKeys[i]);
            }

            // Takes the record first and the keys second, the reverse of AddLins.
            return DBA.loadAdapter.AddPreviewLins(data, Objs);
        }

        /// <summary>
        /// InitCtrls has to come first, so the unit types and combo items exist before Data2Dlg
        /// writes the default values.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview building is left to the base form's OnPreview.
            OnPreview();
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Preview data is dropped first, then the selection is cleared, then the fields return
            // to defaults.
            CheckPreviewData(true);
            // Taken after the preview is dropped, so the count reflects the selection still on the
            // button.
            List<uint> Objs = this.btnSelectElements.GetSelectedKeyList();
            // Deselect only when something is picked; with an empty selection the call is skipped.
            if (Objs.Count > 0)
                this.btnSelectElements.DeselectSelectedKeys();
            // Rerunning both methods resets the combos and pick type and writes the default stress
            // values again.
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// Modal load-set editor; this handler does not re-initialize cmbLoadSet afterwards.
        /// </summary>
        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            LoadSet dlg = new LoadSet();
            dlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);

            dlg.ShowDialog(this);
            // Disposed right after ShowDialog returns, since a modal form is not disposed when it
            // closes.
            dlg.Dispose();
        }
        /// <summary>
        /// Modal function editor; this handler does not re-initialize cmbFuncSig afterwards.
        /// </summary>
        private void btnFunction_Click(object sender, EventArgs e)
        {
            BaseFunction dlg = new BaseFunction();
            dlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // Preview data is discarded only after a successful write, so a failed Dlg2Data
                // keeps the preview shown.
                CheckPreviewData(false);

                // Clears the stored selection so the picked elements are not left highlighted
                // after the dialog closes.
                this.btnSelectElements.DeselectSelectedKeys();
                // Set before Close so a caller using ShowDialog receives OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            List<uint> Objs = this.btnSelectElements.GetSelectedKeyList();
            if (Objs.Count > 0)
            {
                // On close, preview cleanup runs only when elements are selected; with none
                // selected it is skipped.
                CheckPreviewData(false);
                this.btnSelectElements.DeselectSelectedKeys();
            }

            // Cancel is set whether or not anything was selected; the designer also gives btnClose
            // a Cancel DialogResult.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                CheckPreviewData(false);

                // After Apply the dialog stays open with the entered values, ready for a new pick.
                this.btnSelectElements.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// Example: at index 0 the item text equals TM._LS("IDS_ADP_SELCCTRL_2DELEM"), so picking
        /// switches to Element2D; index 1 matches IDS_MESH and switches to Mesh.
        /// </summary>
        private void cmbType_SelectedChanged(object sender, EventArgs e)
        {
            // cmbType's items are rebuilt from translated strings in ApplyLanguage, so the match
            // must use the same TM._LS keys; any other item leaves SelectType unchanged.
            string selectedTxt = this.cmbType.SelectedItem.ToString();

            if (selectedTxt == GTS2D_adp.TM._LS("IDS_ADP_SELCCTRL_2DELEM"))
            {
                this.btnSelectElements.SelectType = SelectType.Element2D;
            }
            else if (selectedTxt == GTS2D_adp.TM._LS("IDS_MESH"))
            {
                this.btnSelectElements.SelectType = SelectType.Mesh;
            }

        }

        /// <summary>
        /// Raised by the select button through the handler added in InitHandler.
        /// </summary>
        private void btnSelectElements_SelectedKeyListChanged(object sender, EventArgs e)
        {
            // Each change to the picked keys refreshes the preview, so it follows the current
            // selection.
            UpdatePreviewData();
        }

        /// <summary>
        /// F1 on this form is handed to the main form's online help.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter DBA = DBAdapter.GetDocPoint();
            // Help is only routed to the main form while a document database is connected.
            if (!DBA.isConnectDB())
                return;

            // When the control manager has no main form, the request is dropped silently.
            FormMainBase FMB = DBA.CtrlManager.FormMain;
            if (FMB != null)
            {
                FMB.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
