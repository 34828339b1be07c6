/*
 * Runs a dialog that adds initial stress to 2D elements or meshes for a chosen load set. The
 * constructor builds the controls, applies localized text, sets the preview type and subscribes to
 * selection changes; on Load, InitCtrls and then Data2Dlg fill the controls with defaults. Every
 * selection change rebuilds the preview through UpdatePreviewData. OK and Apply call Dlg2Data,
 * which reads the four stress components, both flags and the function key and passes them to
 * AddInst with the load set name. Dlg2Data and AddPreviewData both expand mesh keys into element
 * keys, chosen by the select button's SelectType, which cmbType sets.
 */
#region Name Space

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using MLib;
using MAF;
using GTS2D_adp;

#endregion Name Space

namespace CymeVio
{
    #region Name Space

    using gdbAdapter;

    #endregion Name Space

    /// <summary>
    /// Overrides the form hooks ApplyLanguage, InitCtrls, Data2Dlg, Dlg2Data and AddPreviewData.
    /// OnLoadForm and btnReset_Click call InitCtrls followed by Data2Dlg, and btnOK_Click and
    /// btnApply_Click call Dlg2Data.
    /// </summary>
    public class InitialStress : LFormBase
    {
        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not from the finalizer; it
            // owns the UnitText, UnitLable and combo controls that InitializeComponent created
            // with it.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The texts set here are defaults that ApplyLanguage later overwrites. The four stress
        /// axis labels are not localized and keep the text given here. The stress boxes start at
        /// "0" with unit type 0 until InitCtrls assigns the stress unit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitialStress));
            btnApply = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            btnReset = new System.Windows.Forms.Button();
            btnPreview = new System.Windows.Forms.Button();
            grpInitialStress = new System.Windows.Forms.GroupBox();
            chkSelfweight = new System.Windows.Forms.CheckBox();
            chkEquForce = new System.Windows.Forms.CheckBox();
            txtSigZ = new GTS2D_adp.UnitText(components);
            lblSigZ = new System.Windows.Forms.Label();
            txtTauX = new GTS2D_adp.UnitText(components);
            txtSigY = new GTS2D_adp.UnitText(components);
            txtSigX = new GTS2D_adp.UnitText(components);
            lblSigUnit = new System.Windows.Forms.Label();
            untSig = new GTS2D_adp.UnitLable(components);
            btnFunction = new System.Windows.Forms.Button();
            label5 = new System.Windows.Forms.Label();
            lblValue = new System.Windows.Forms.Label();
            lblTauX = new System.Windows.Forms.Label();
            lblSigY = new System.Windows.Forms.Label();
            lblSigX = new System.Windows.Forms.Label();
            cmbFuncSig = new GTS2D_adp.FunctionComboBox(components);
            grpObject = new System.Windows.Forms.GroupBox();
            btnSelectElements = new GTS2D_adp.SelectButton();
            btnLoadSet = new System.Windows.Forms.Button();
            lblLoadSet = new System.Windows.Forms.Label();
            cmbLoadSet = new GTS2D_adp.LoadSetComboBox(components);
            lblType = new System.Windows.Forms.Label();
            cmbType = new System.Windows.Forms.ComboBox();
            grpInitialStress.SuspendLayout();
            grpObject.SuspendLayout();
            SuspendLayout();
            // 
            // btnApply
            // 
            btnApply.Location = new System.Drawing.Point(227, 325);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(55, 23);
            btnApply.TabIndex = 9;
            btnApply.Text = "적용";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += new System.EventHandler(btnApply_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(166, 325);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(55, 23);
            btnClose.TabIndex = 8;
            btnClose.Text = "닫기";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(105, 325);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(55, 23);
            btnOK.TabIndex = 7;
            btnOK.Text = "확인";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // btnReset
            // 
            btnReset.Image = CymeVio.Properties.Resources.reset_16;
            btnReset.Location = new System.Drawing.Point(39, 325);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(25, 23);
            btnReset.TabIndex = 6;
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(btnReset_Click);
            // 
            // btnPreview
            // 
            btnPreview.Image = CymeVio.Properties.Resources.preview_16;
            btnPreview.Location = new System.Drawing.Point(11, 325);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new System.Drawing.Size(25, 23);
            btnPreview.TabIndex = 5;
            btnPreview.UseVisualStyleBackColor = true;
            btnPreview.Click += new System.EventHandler(btnPreview_Click);
            // 
            // grpInitialStress
            // 
            grpInitialStress.Controls.Add(chkSelfweight);
            grpInitialStress.Controls.Add(chkEquForce);
            grpInitialStress.Controls.Add(txtSigZ);
            grpInitialStress.Controls.Add(lblSigZ);
            grpInitialStress.Controls.Add(txtTauX);
            grpInitialStress.Controls.Add(txtSigY);
            grpInitialStress.Controls.Add(txtSigX);
            grpInitialStress.Controls.Add(lblSigUnit);
            grpInitialStress.Controls.Add(untSig);
            grpInitialStress.Controls.Add(btnFunction);
            grpInitialStress.Controls.Add(label5);
            grpInitialStress.Controls.Add(lblValue);
            grpInitialStress.Controls.Add(lblTauX);
            grpInitialStress.Controls.Add(lblSigY);
            grpInitialStress.Controls.Add(lblSigX);
            grpInitialStress.Controls.Add(cmbFuncSig);
            grpInitialStress.Location = new System.Drawing.Point(12, 116);
            grpInitialStress.Name = "grpInitialStress";
            grpInitialStress.Size = new System.Drawing.Size(269, 203);
            grpInitialStress.TabIndex = 4;
            grpInitialStress.TabStop = false;
            grpInitialStress.Text = "초기응력";
            // 
            // chkSelfweight
            // 
            chkSelfweight.AutoSize = true;
            chkSelfweight.Location = new System.Drawing.Point(11, 180);
            chkSelfweight.Name = "chkSelfweight";
            chkSelfweight.Size = new System.Drawing.Size(76, 16);
            chkSelfweight.TabIndex = 14;
            chkSelfweight.Text = "자중 고려";
            chkSelfweight.UseVisualStyleBackColor = true;
            // 
            // chkEquForce
            // 
            chkEquForce.AutoSize = true;
            chkEquForce.Location = new System.Drawing.Point(11, 155);
            chkEquForce.Name = "chkEquForce";
            chkEquForce.Size = new System.Drawing.Size(136, 16);
            chkEquForce.TabIndex = 14;
            chkEquForce.Text = "등가절점력으로 치환";
            chkEquForce.UseVisualStyleBackColor = true;
            chkEquForce.Click += new System.EventHandler(chkEquForce_Click);
            // 
            // txtSigZ
            // 
            txtSigZ.Location = new System.Drawing.Point(60, 95);
            txtSigZ.Name = "txtSigZ";
            txtSigZ.Size = new System.Drawing.Size(87, 21);
            txtSigZ.TabIndex = 6;
            txtSigZ.Text = "0";
            txtSigZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtSigZ.TransValue = true;
            txtSigZ.UnitType = 0;
            txtSigZ.UnitValue = 0D;
            txtSigZ.valueTypeDouble = true;
            // 
            // lblSigZ
            // 
            lblSigZ.AutoSize = true;
            lblSigZ.Location = new System.Drawing.Point(9, 100);
            lblSigZ.Name = "lblSigZ";
            lblSigZ.Size = new System.Drawing.Size(45, 12);
            lblSigZ.TabIndex = 5;
            lblSigZ.Text = "Sig-ZZ";
            lblSigZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTauX
            // 
            txtTauX.Location = new System.Drawing.Point(60, 122);
            txtTauX.Name = "txtTauX";
            txtTauX.Size = new System.Drawing.Size(87, 21);
            txtTauX.TabIndex = 8;
            txtTauX.Text = "0";
            txtTauX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtTauX.TransValue = true;
            txtTauX.UnitType = 0;
            txtTauX.UnitValue = 0D;
            txtTauX.valueTypeDouble = true;
            // 
            // txtSigY
            // 
            txtSigY.Location = new System.Drawing.Point(60, 68);
            txtSigY.Name = "txtSigY";
            txtSigY.Size = new System.Drawing.Size(87, 21);
            txtSigY.TabIndex = 4;
            txtSigY.Text = "0";
            txtSigY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtSigY.TransValue = true;
            txtSigY.UnitType = 0;
            txtSigY.UnitValue = 0D;
            txtSigY.valueTypeDouble = true;
            // 
            // txtSigX
            // 
            txtSigX.Location = new System.Drawing.Point(60, 41);
            txtSigX.Name = "txtSigX";
            txtSigX.Size = new System.Drawing.Size(87, 21);
            txtSigX.TabIndex = 2;
            txtSigX.Text = "0";
            txtSigX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtSigX.TransValue = true;
            txtSigX.UnitType = 0;
            txtSigX.UnitValue = 0D;
            txtSigX.valueTypeDouble = true;
            // 
            // lblSigUnit
            // 
            lblSigUnit.AutoSize = true;
            lblSigUnit.Location = new System.Drawing.Point(152, 127);
            lblSigUnit.Name = "lblSigUnit";
            lblSigUnit.Size = new System.Drawing.Size(37, 12);
            lblSigUnit.TabIndex = 9;
            lblSigUnit.Text = "단위 :";
            lblSigUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untSig
            // 
            untSig.AutoSize = true;
            untSig.Location = new System.Drawing.Point(195, 127);
            untSig.Name = "untSig";
            untSig.Size = new System.Drawing.Size(65, 12);
            untSig.TabIndex = 10;
            untSig.Text = "tonf/mm^2";
            untSig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            untSig.UnitType = 0;
            // 
            // btnFunction
            // 
            btnFunction.Location = new System.Drawing.Point(154, 66);
            btnFunction.Name = "btnFunction";
            btnFunction.Size = new System.Drawing.Size(106, 23);
            btnFunction.TabIndex = 13;
            btnFunction.Text = "함수 ...";
            btnFunction.UseVisualStyleBackColor = true;
            btnFunction.Click += new System.EventHandler(btnFunction_Click);
            // 
            // label5
            // 
            label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label5.Location = new System.Drawing.Point(154, 16);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(106, 21);
            label5.TabIndex = 11;
            label5.Text = "함수";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValue
            // 
            lblValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblValue.Location = new System.Drawing.Point(60, 16);
            lblValue.Name = "lblValue";
            lblValue.Size = new System.Drawing.Size(87, 21);
            lblValue.TabIndex = 0;
            lblValue.Text = "값";
            lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTauX
            // 
            lblTauX.AutoSize = true;
            lblTauX.Location = new System.Drawing.Point(9, 127);
            lblTauX.Name = "lblTauX";
            lblTauX.Size = new System.Drawing.Size(45, 12);
            lblTauX.TabIndex = 7;
            lblTauX.Text = "Sig-XZ";
            lblTauX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSigY
            // 
            lblSigY.AutoSize = true;
            lblSigY.Location = new System.Drawing.Point(9, 72);
            lblSigY.Name = "lblSigY";
            lblSigY.Size = new System.Drawing.Size(45, 12);
            lblSigY.TabIndex = 3;
            lblSigY.Text = "Sig-YY";
            lblSigY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSigX
            // 
            lblSigX.AutoSize = true;
            lblSigX.Location = new System.Drawing.Point(9, 45);
            lblSigX.Name = "lblSigX";
            lblSigX.Size = new System.Drawing.Size(45, 12);
            lblSigX.TabIndex = 1;
            lblSigX.Text = "Sig-XX";
            lblSigX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFuncSig
            // 
            cmbFuncSig.DisplayMember = "strValue";
            cmbFuncSig.FormattingEnabled = true;
            cmbFuncSig.Location = new System.Drawing.Point(154, 41);
            cmbFuncSig.Name = "cmbFuncSig";
            cmbFuncSig.Size = new System.Drawing.Size(106, 20);
            cmbFuncSig.TabIndex = 12;
            cmbFuncSig.ValueMember = "Key";
            // 
            // grpObject
            // 
            grpObject.Controls.Add(cmbType);
            grpObject.Controls.Add(lblType);
            grpObject.Controls.Add(btnSelectElements);
            grpObject.Location = new System.Drawing.Point(12, 36);
            grpObject.Name = "grpObject";
            grpObject.Size = new System.Drawing.Size(269, 74);
            grpObject.TabIndex = 3;
            grpObject.TabStop = false;
            grpObject.Text = "요소선택";
            // 
            // btnSelectElements
            // 
            btnSelectElements.Appearance = System.Windows.Forms.Appearance.Button;
            btnSelectElements.Checked = true;
            btnSelectElements.GroupControl = null;
            btnSelectElements.GroupMode = true;
            btnSelectElements.Image = (System.Drawing.Image)resources.GetObject("btnSelectElements.Image");
            btnSelectElements.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSelectElements.InActiveForm = true;
            btnSelectElements.Location = new System.Drawing.Point(9, 43);
            btnSelectElements.MultiSelectionMode = true;
            btnSelectElements.Name = "btnSelectElements";
            btnSelectElements.OrgText = "";
            btnSelectElements.SelectMode = true;
            btnSelectElements.SelectType = GTS2D_adp.SelectType.ST_2DELEM;
            btnSelectElements.Size = new System.Drawing.Size(251, 23);
            btnSelectElements.TabIndex = 0;
            btnSelectElements.TabStop = true;
            btnSelectElements.Text = "2D 요소 선택";
            btnSelectElements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnSelectElements.UseVisualStyleBackColor = true;
            // 
            // btnLoadSet
            // 
            btnLoadSet.Image = CymeVio.Properties.Resources.Load_16;
            btnLoadSet.Location = new System.Drawing.Point(255, 7);
            btnLoadSet.Name = "btnLoadSet";
            btnLoadSet.Size = new System.Drawing.Size(26, 23);
            btnLoadSet.TabIndex = 2;
            btnLoadSet.UseVisualStyleBackColor = true;
            btnLoadSet.Click += new System.EventHandler(btnLoadSet_Click);
            // 
            // lblLoadSet
            // 
            lblLoadSet.Location = new System.Drawing.Point(12, 9);
            lblLoadSet.Name = "lblLoadSet";
            lblLoadSet.Size = new System.Drawing.Size(59, 20);
            lblLoadSet.TabIndex = 0;
            lblLoadSet.Text = "하중세트";
            lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLoadSet
            // 
            cmbLoadSet.DisplayMember = "strValue";
            cmbLoadSet.DropDownHeight = 200;
            cmbLoadSet.FormattingEnabled = true;
            cmbLoadSet.IntegralHeight = false;
            cmbLoadSet.Location = new System.Drawing.Point(77, 9);
            cmbLoadSet.Name = "cmbLoadSet";
            cmbLoadSet.Size = new System.Drawing.Size(172, 20);
            cmbLoadSet.TabIndex = 1;
            cmbLoadSet.ValueMember = "Key";
            // 
            // cmbType
            // 
            cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbType.FormattingEnabled = true;
            cmbType.Location = new System.Drawing.Point(93, 17);
            cmbType.Name = "comType";
            cmbType.Items.AddRange(new object[] { "2D 요소", "요소망" });
            cmbType.Size = new System.Drawing.Size(167, 20);
            cmbType.TabIndex = 2;
            cmbType.SelectedIndexChanged += new System.EventHandler(cmbType_SelectedChanged);
            // 
            // lblType
            // 
            lblType.AutoSize = true;
            lblType.Location = new System.Drawing.Point(9, 21);
            lblType.Name = "lblType";
            lblType.Size = new System.Drawing.Size(29, 12);
            lblType.TabIndex = 1;
            lblType.Text = "종류";
            // 
            // InitialStress
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(294, 360);
            Controls.Add(btnApply);
            Controls.Add(btnClose);
            Controls.Add(btnOK);
            Controls.Add(btnReset);
            Controls.Add(btnPreview);
            Controls.Add(grpInitialStress);
            Controls.Add(grpObject);
            Controls.Add(btnLoadSet);
            Controls.Add(lblLoadSet);
            Controls.Add(cmbLoadSet);
            Name = "InitialStress";
            Text = "초기응력 정의";
            Load += new System.EventHandler(OnLoadForm);
            HelpRequested += new System.Windows.Forms.HelpEventHandler(OnHelpRequested);
            grpInitialStress.ResumeLayout(false);
            grpInitialStress.PerformLayout();
            grpObject.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region Initializing
        /// <summary>
        /// Initialization
        /// </summary>
        public InitialStress()
        {
            // This must run first, because ApplyLanguage, SetPreviewType and InitHandler all touch
            // controls that it creates.
            InitializeComponent();
            // Languages must be applied before InitCtrls runs on Load, because the type combo is
            // matched by localized text.
            ApplyLanguage();

            //Set the previewing type
            SetPreviewType(gdbAdapter.D_LABEL._INST);

            //Set the event handlers etc.
            InitHandler();
        }
        
        /// <summary>
        /// Applying the localized language
        /// </summary>
        protected override void ApplyLanguage()
        {
            // Each caption comes from TM._LS by resource key, replacing the designer text.
            btnApply.Text   = GTS2D_adp.TM._LS("IDS_APPLY");
            btnClose.Text   = GTS2D_adp.TM._LS("IDS_CLOSE");
            btnOK.Text      = GTS2D_adp.TM._LS("IDS_OK");
            grpInitialStress.Text   = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS_INIT_STRS");
            // The separator " :" is appended after lookup, so the resource string itself holds
            // only the word.
            lblSigUnit.Text = GTS2D_adp.TM._LS("IDS_UNIT") + " :";
            btnFunction.Text        = GTS2D_adp.TM._LS("IDS_FUNCTION") + " ...";
            label5.Text             = GTS2D_adp.TM._LS("IDS_FUNCTION");
            lblValue.Text           = GTS2D_adp.TM._LS("IDS_VALUE");
            grpObject.Text          = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS_SEL_ELEM");
            btnSelectElements.Text  = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS_SEL_PLANE_ELEM");
            lblLoadSet.Text         = GTS2D_adp.TM._LS("IDS_LOAD_SET");
            chkEquForce.Text        = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS_EQFORCE");
            chkSelfweight.Text      = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS_SELF");

            lblType.Text = GTS2D_adp.TM._LS("IDS_KIND");
            // The designer filled cmbType with fixed items, so they are replaced here by localized
            // text. cmbType_SelectedChanged compares against these same strings.
            cmbType.Items.Clear();
            cmbType.Items.AddRange(new object[]{
                GTS2D_adp.TM._LS("IDS_ADP_SELCCTRL_2DELEM"), GTS2D_adp.TM._LS("IDS_MESH") });

            // The form caption is localized last, after all child controls.
            Text = GTS2D_adp.TM._LS("IDS_CMD_INITSTRS");

        }
        
        #endregion Initializing

        #region Initializing Dialog
        /// <summary>
        /// Initializing the controllers
        /// </summary>
        public override void InitCtrls()
        {
            //Load Set
            cmbLoadSet.Initialize();

            //Base Function
            cmbFuncSig.Initialize();

            //Unit
            txtSigX.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);
            txtSigY.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);
            txtSigZ.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);
            txtTauX.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);
            // The unit label gets the same stress unit type as the four inputs, so the unit shown
            // matches what they read and write.
            untSig.SetUnitType(gdbAdapter.D_UNITSYS._STRESS);

            // Setting the index raises cmbType_SelectedChanged, which puts the select button back
            // into 2D-element mode after a reset.
            cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Setting the dialog by the saved data
        /// </summary>
        public override void Data2Dlg()
        {
            // The dialog is filled from a fresh T_INST_CS, not from stored data, so each opening
            // or reset shows the struct's default values.
            gdbAdapter.T_INST_CS instcs = new gdbAdapter.T_INST_CS();
            // SetValue runs after InitCtrls has set the stress unit, so each default is shown in
            // that unit.
            txtSigX.SetValue(instcs.dSigx);
            txtSigY.SetValue(instcs.dSigy);
            txtSigZ.SetValue(instcs.dSigz);
            txtTauX.SetValue(instcs.dTaux);

            // Data2Dlg sets Checked directly and never raises the click handler, so
            // chkSelfweight's Enabled state is matched to chkEquForce here.
            chkEquForce.Checked = instcs.bEqNodalForce;
            chkSelfweight.Checked = instcs.bSelfWeight;
            chkSelfweight.Enabled = chkEquForce.Checked;
        }

        /// <summary>
        /// Saving the dialog data
        /// </summary>
        public override bool Dlg2Data()
        {
            // Without a connected document database nothing is stored, and the false result makes
            // OK and Apply leave the dialog, preview and selection unchanged.
            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;
            
            // A new struct is built on every call, so any field not set below keeps the struct's
            // default.
            gdbAdapter.T_INST_CS cs = new gdbAdapter.T_INST_CS();
            cs.dSigx = txtSigX.GetValue();
            cs.dSigy = txtSigY.GetValue();
            cs.dSigz = txtSigZ.GetValue();
            cs.dTaux = txtTauX.GetValue();

            // The self-weight flag is saved as checked. chkEquForce_Click clears it whenever
            // equivalent forces are turned off, so normally it can be true only together with
            // bEqNodalForce.
            cs.bEqNodalForce = chkEquForce.Checked;
            cs.bSelfWeight = chkSelfweight.Checked;

            // The base function key is stored only here. The preview data never carries it, so
            // changing the function does not alter the preview.
            cs.BaseFuncK = cmbFuncSig.GetCurFuncKey();  

            // In 2D-element mode this list goes to AddInst unchanged. In mesh mode its contents
            // are replaced below.
            List<uint> elemklist = btnSelectElements.GetSelectedKeyList();

            // In mesh mode the selection holds mesh keys, not element keys. If the expansion call
            // fails, nothing is stored and the dialog stays open.
            if (btnSelectElements.SelectType == GTS2D_adp.SelectType.ST_MESH)
            {
                List<uint> alist = new List<uint>();
                if(!dbAdapter.meshAdapter.GetElemKeyListByMeshK(elemklist, out alist))
                    return false;

                // The list is cleared and refilled in place rather than reassigned, so the same
                // list object reaches AddInst.
                elemklist.Clear();

                // The expanded keys are copied one at a time. For example, two selected meshes
                // holding 3 and 4 elements leave elemklist with 7 element keys.
                for (int i = 0; i < alist.Count; i++)
                    elemklist.Add(alist[i]);
            }

            // Mesh mode replaces the selected mesh keys with their element keys, so the store
            // always receives element keys. An empty selection is passed through unchanged.
            return dbAdapter.loadAdapter.AddInst(elemklist, cs, cmbLoadSet.Text);
        }

        /// <summary>
        /// This is called once from the constructor. Subscribing again would rebuild the preview
        /// twice for each selection change.
        /// </summary>
        private void InitHandler()
        {
            btnSelectElements.SelectedKeyListChanged += 
                new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(btnSelectElements_SelectedKeyListChanged);
        }

        /// <summary>
        /// Builds preview data from the same four text values that Dlg2Data reads. It returns false
        /// when no database is connected or when mesh expansion fails.
        /// </summary>
        protected override bool AddPreviewData()
        {
            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;

            gdbAdapter.T_INST_CS cs = new gdbAdapter.T_INST_CS();
            cs.dSigx = txtSigX.GetValue();
            cs.dSigy = txtSigY.GetValue();
            cs.dSigz = txtSigZ.GetValue();
            cs.dTaux = txtTauX.GetValue();

            List<uint> elemklist = btnSelectElements.GetSelectedKeyList();

            // The mesh-to-element expansion matches Dlg2Data, so the preview covers the same
            // elements that would be stored.
            if (btnSelectElements.SelectType == GTS2D_adp.SelectType.ST_MESH)
            {
                List<uint> alist = new List<uint>();
                if(!dbAdapter.meshAdapter.GetElemKeyListByMeshK(elemklist, out alist))
                    return false;

                elemklist.Clear();
                for (int i = 0; i < alist.Count; i++)
                    elemklist.Add(alist[i]);
            }

            // Preview data takes only the four stress components. The equivalent-force and
            // self-weight flags are not sent, so the preview looks the same whichever way they are
            // set.
            return dbAdapter.loadAdapter.AddPreviewInst(cs, elemklist); 
        }
        #endregion Initializing Dialog
        #region Events

        #region "Form events"
        /// <summary>
        /// Both steps also run on reset, so opening the form and pressing reset leave it in the
        /// same state.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Controls are set up before values are loaded, so the stress unit type is in place
            // when Data2Dlg writes the values.
            InitCtrls();
            Data2Dlg();
        }

        private void chkEquForce_Click(object sender, EventArgs e)
        {
            // Self-weight only applies while equivalent nodal forces are on. Unchecking
            // chkEquForce disables chkSelfweight and clears it, so a hidden true value is never
            // saved.
            chkSelfweight.Enabled = chkEquForce.Checked;
            if(!chkEquForce.Checked)
                chkSelfweight.Checked = false;;
        }

        /// <summary>
        /// OnPreview comes from the base form. This handler adds nothing of its own.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // The preview is cleared before the selection is dropped and the controls return to
            // their defaults.
            CheckPreviewData(true);
            // The list is only read for its count. Deselection runs only when something is
            // selected.
            List<uint> ClonedList = btnSelectElements.GetSelectedKeyList();
            if (ClonedList.Count > 0)
                btnSelectElements.DeselectSelectedKeys();
            // Re-running InitCtrls sets cmbType back to index 0, which returns the select button
            // to 2D-element mode before Data2Dlg restores the values.
            InitCtrls();
            Data2Dlg();    
        }

        /// <summary>
        /// LoadSet opens modal and owned by this form. A form shown with ShowDialog is not disposed
        /// when it closes, so it is disposed explicitly.
        /// </summary>
        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            LoadSet a = new LoadSet();
            a.SetInitPos(MFormBaseInitPos.CENTER);
            a.ShowDialog(this);
            a.Dispose();
        }

        /// <summary>
        /// BaseFunction is shown and disposed in the same way as LoadSet.
        /// </summary>
        private void btnFunction_Click(object sender, EventArgs e)
        {
            BaseFunction a = new BaseFunction();
            a.SetInitPos(MFormBaseInitPos.CENTER);
            a.ShowDialog(this);
            a.Dispose();
        }

        /// <summary>
        /// The dialog closes only when Dlg2Data succeeds. On failure it stays open with the values
        /// still entered.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // After a successful store, the preview and selection are cleared so they do not
                // carry over to the next input. If the store fails, both are kept so the user can
                // retry.
                CheckPreviewData(false);
                btnSelectElements.DeselectSelectedKeys();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close(); 
            }
        }

        /// <summary>
        /// This handler is attached to btnClose, whose DialogResult is already Cancel. It sets
        /// Cancel again before closing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            List<uint> ClonedList = btnSelectElements.GetSelectedKeyList();
            if(ClonedList.Count > 0)
            {
                // Preview clearing and deselection run only when keys are selected. With an empty
                // selection the dialog just closes.
                CheckPreviewData(false);
                btnSelectElements.DeselectSelectedKeys();
            }
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Apply stores the data like OK but keeps the dialog open for another load set.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // This runs the same store and cleanup as OK, but does not set DialogResult or close,
            // so the form stays ready for the next entry.
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                btnSelectElements.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// For example, choosing the second item compares equal to _LS("IDS_MESH") and switches the
        /// button to ST_MESH, so the next Dlg2Data expands the selected keys as mesh keys.
        /// </summary>
        private void cmbType_SelectedChanged(object sender, EventArgs e)
        {
            string item = cmbType.SelectedItem.ToString();

            // The selected item is matched against the localized strings that ApplyLanguage put
            // into cmbType. If the strings differ, neither branch runs and the select type stays
            // as it was.
            if(item == GTS2D_adp.TM._LS("IDS_ADP_SELCCTRL_2DELEM"))
                btnSelectElements.SelectType = GTS2D_adp.SelectType.ST_2DELEM;
            else if (item == GTS2D_adp.TM._LS("IDS_MESH"))
                btnSelectElements.SelectType = GTS2D_adp.SelectType.ST_MESH;
        }

        #endregion "Form events"


        /// <summary>
        /// Each change to the selection rebuilds the preview from the current text values.
        /// </summary>
        private void btnSelectElements_SelectedKeyListChanged(object sender, EventArgs e)
        {
            // Updating the Preview Data
            UpdatePreviewData();
        }




        #region Online Help
        /// <summary>
        /// Help requests go to the main form's online help instead of being handled here.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {

            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            // Help is forwarded to the main form only when a document database is connected.
            // Otherwise the request is ignored.
            if (adapter.isConnectDB())
            {
                // The main form is read through the control manager and used only when it is not
                // null.
                GTS2D_adp.FormMainBase mainform = adapter.CtrlManager.FormMain;
                if (mainform != null)
                    mainform.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion Online help
        #endregion Events


        #region Member variable

        /// <summary>
        /// This container is the one disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.GroupBox grpInitialStress;
        private System.Windows.Forms.GroupBox grpObject;
        private System.Windows.Forms.Button btnLoadSet;
        /// <summary>
        /// Its Text, not a key, is passed to AddInst as the load set name.
        /// </summary>
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private System.Windows.Forms.Label lblLoadSet;
        private System.Windows.Forms.Label lblSigUnit;
        private GTS2D_adp.UnitLable untSig;
        private System.Windows.Forms.Button btnFunction;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblTauX;
        private System.Windows.Forms.Label lblSigY;
        private System.Windows.Forms.Label lblSigX;
        /// <summary>
        /// The selected function key is read only by Dlg2Data.
        /// </summary>
        private GTS2D_adp.FunctionComboBox cmbFuncSig;
        private GTS2D_adp.UnitText txtTauX;
        private GTS2D_adp.UnitText txtSigY;
        private GTS2D_adp.UnitText txtSigX;
        /// <summary>
        /// Its SelectType decides whether the selected keys are element keys or mesh keys, and its
        /// SelectedKeyListChanged event drives the preview.
        /// </summary>
        private GTS2D_adp.SelectButton btnSelectElements;
        private GTS2D_adp.UnitText txtSigZ;
        private System.Windows.Forms.Label lblSigZ;
        /// <summary>
        /// This box is enabled only while chkEquForce is checked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSelfweight;
        private System.Windows.Forms.CheckBox chkEquForce;
        private System.Windows.Forms.Label lblType;
        /// <summary>
        /// The item order set by ApplyLanguage maps index 0 to 2D elements and index 1 to meshes.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbType;
        
        #endregion Member variable
    }
}
