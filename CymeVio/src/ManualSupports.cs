/*
 * A dialog that adds support restraints to selected model objects. The user picks nodes or curves
 * with btnSelectObjects, ticks the DX, DZ, RY and P freedoms, and chooses a boundary set. Dlg2Data
 * and AddPreviewData both check that a database is connected, that something is selected and that
 * a set name is present. They then fill one T_SPPT_CS from the controls and pass it to
 * bndrAdapter, as AddSppt for a save and AddPreviewSppt for a preview. After a successful save,
 * OK, Apply and a non-empty Close all call CheckPreviewData(false) and then clear the selection,
 * in that order.
 */
namespace CymeVio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using MLib;
    using GTS2D_adp;
    using gdbAdapter;

    using CymeVio.Properties;

    /// <summary>
    /// Form that overrides ApplyLanguage, InitCtrls, Dlg2Data and AddPreviewData from LFormBase.
    /// Its only state is its controls; the selected keys live in btnSelectObjects and are read each
    /// time they are needed.
    /// </summary>
    public class ManualSupports : LFormBase
    {
        #region Control Declarations

        /// <summary>
        /// Created in InitCustomComponent, not in InitializeComponent. It is handed to the
        /// BndrSetComboBox constructor and released in Dispose.
        /// </summary>
        private IContainer components;

        private GroupBox grpObject;
        private ComboBox cmbType;
        private Label lblType;
        private Button btnBndrSet;
        /// <summary>
        /// Built in InitCustomComponent, like btnSelectObjects, so both are null until the
        /// constructor has run that method.
        /// </summary>
        private BndrSetComboBox cmbBndrSet;
        private Label lblBndrSet;
        private GroupBox grpDOF;
        private CheckBox chkRY;
        private CheckBox chkDZ;
        private CheckBox chkDX;
        private Button btnClose;
        private Button btnOK;
        private Button btnReset;
        private Button btnPreview;
        private Button btnApply;
        /// <summary>
        /// Holds the selected object keys that Dlg2Data, AddPreviewData, Reset and btnCancel_Click
        /// read through GetSelectedKeyList.
        /// </summary>
        private SelectButton btnSelectObjects;
        private CheckBox chkP;

        #endregion

        /// <summary>
        /// The container is disposed only on an explicit dispose and only if it exists;
        /// base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The texts set here for the group boxes, labels, type items and buttons are overwritten
        /// by ApplyLanguage. The DX, DZ, RY and P box captions are not. btnOK is the AcceptButton,
        /// so Enter runs btnOK_Click. No CancelButton is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpObject = new System.Windows.Forms.GroupBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.grpDOF = new System.Windows.Forms.GroupBox();
            this.chkRY = new System.Windows.Forms.CheckBox();
            this.chkDZ = new System.Windows.Forms.CheckBox();
            this.chkDX = new System.Windows.Forms.CheckBox();
            this.chkP = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpObject.SuspendLayout();
            this.grpDOF.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpObject
            // 
            this.grpObject.Controls.Add(this.cmbType);
            this.grpObject.Controls.Add(this.lblType);
            this.grpObject.Location = new System.Drawing.Point(12, 35);
            this.grpObject.Name = "grpObject";
            this.grpObject.Size = new System.Drawing.Size(269, 73);
            this.grpObject.TabIndex = 3;
            this.grpObject.TabStop = false;
            this.grpObject.Text = "객체선택";
            // 
            // cmbType
            // 
            this.cmbType.DropDownHeight = 200;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IntegralHeight = false;
            this.cmbType.Items.AddRange(new object[] {
            "절점",
            "선"});
            this.cmbType.Location = new System.Drawing.Point(87, 18);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(174, 20);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(6, 17);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(43, 20);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "종류";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(255, 7);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(14, 9);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(80, 20);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDOF
            // 
            this.grpDOF.Controls.Add(this.chkRY);
            this.grpDOF.Controls.Add(this.chkDZ);
            this.grpDOF.Controls.Add(this.chkDX);
            this.grpDOF.Controls.Add(this.chkP);
            this.grpDOF.Location = new System.Drawing.Point(12, 115);
            this.grpDOF.Name = "grpDOF";
            this.grpDOF.Size = new System.Drawing.Size(269, 47);
            this.grpDOF.TabIndex = 4;
            this.grpDOF.TabStop = false;
            this.grpDOF.Text = "자유도";
            // 
            // chkRY
            // 
            this.chkRY.Location = new System.Drawing.Point(145, 20);
            this.chkRY.Name = "chkRY";
            this.chkRY.Size = new System.Drawing.Size(45, 21);
            this.chkRY.TabIndex = 2;
            this.chkRY.Text = "RY";
            this.chkRY.UseVisualStyleBackColor = true;
            // 
            // chkP
            // 
            this.chkP.Location = new System.Drawing.Point(210, 20);
            this.chkP.Name = "chkP";
            this.chkP.Size = new System.Drawing.Size(45, 21);
            this.chkP.TabIndex = 2;
            this.chkP.Text = "P";
            this.chkP.UseVisualStyleBackColor = true;
            // 
            // chkDZ
            // 
            this.chkDZ.Location = new System.Drawing.Point(80, 20);
            this.chkDZ.Name = "chkDZ";
            this.chkDZ.Size = new System.Drawing.Size(45, 21);
            this.chkDZ.TabIndex = 1;
            this.chkDZ.Text = "DZ";
            this.chkDZ.UseVisualStyleBackColor = true;
            // 
            // chkDX
            // 
            this.chkDX.Location = new System.Drawing.Point(15, 20);
            this.chkDX.Name = "chkDX";
            this.chkDX.Size = new System.Drawing.Size(45, 21);
            this.chkDX.TabIndex = 0;
            this.chkDX.Text = "DX";
            this.chkDX.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(163, 168);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 168);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 168);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(224, 168);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // ManualSupports
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 199);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpDOF);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Controls.Add(this.grpObject);
            this.Name = "ManualSupports";
            this.Text = "구속조건 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpObject.ResumeLayout(false);
            this.grpDOF.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public ManualSupports()
        {
            InitializeComponent();
            InitCustomComponent();
            ApplyLanguage();
            // The constructor must run InitializeComponent before InitCustomComponent, which adds
            // controls into grpObject, and both before ApplyLanguage, which sets
            // btnSelectObjects.Text and would fail on a null button.
            SetPreviewType(D_LABEL._SPPT);
            // Hooked last, so selection-change events only start rebuilding the preview once every
            // control and the preview type exist.
            InitHandler();
        }

        /// <summary>
        /// The DOF box captions stay as set in the designer. btnBndrSet, btnReset and btnPreview
        /// show only images and get no text.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.grpObject.Text = TM._LS("IDS_SELECT_OBJECT");
            // The items are cleared first so the localized names replace the designer's
            // placeholder items instead of being appended after them.
            this.cmbType.Items.Clear();
            this.cmbType.Items.AddRange(new object[] { TM._LS("IDS_NODE"), TM._LS("IDS_CURVE") });
            this.lblType.Text = TM._LS("IDS_KIND");
            this.lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET");
            this.grpDOF.Text = TM._LS("IDS_CMD_MANSPPT_DOF");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnSelectObjects.Text = TM._LS("IDS_SELECT_OBJECT");
            this.Text = TM._LS("IDS_CMD_MANSPPT");
        }

        public override void InitCtrls()
        {
            // A chained assignment that unticks all four freedom boxes in one statement.
            chkDX.Checked = chkDZ.Checked = chkRY.Checked = chkP.Checked = false;
            // Setting the index raises cmbType_SelectedIndexChanged, which resets the select
            // button to node selection.
            cmbType.SelectedIndex = 0;
            UpdateSelectButtonState();
        }

        private void UpdateSelectButtonState()
        {
        }

        /// <summary>
        /// Called by OK and Apply. Example: index 0, DX and RY ticked, keys {5, 9} gives
        /// nObjectType 0, bDX true, bDZ false, bRY true and bP false. That record is saved under
        /// the chosen set name, and AddSppt's result becomes the return value.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (dba.isConnectDB() == false)
            {
                return false;
            }

            // Both an empty selection and a missing boundary set stop the save with a message; a
            // lost database connection returns false with no message.
            List<UInt32> keyList = btnSelectObjects.GetSelectedKeyList();
            if (keyList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }
            // The boundary set is passed by its display text, not by its Key value, so an empty
            // text is the only check that a set has been chosen.
            if (cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }

            T_SPPT_CS sppt = new T_SPPT_CS();
            // nObjectType stores the combo index as it stands, so the order of items added in
            // ApplyLanguage is part of the saved data and must not be changed.
            sppt.nObjectType = cmbType.SelectedIndex;
            sppt.bDX = chkDX.Checked;
            sppt.bDZ = chkDZ.Checked;
            sppt.bRY = chkRY.Checked;
            sppt.bP = chkP.Checked;

            return dba.bndrAdapter.AddSppt(keyList, sppt, cmbBndrSet.Text);
        }

        /// <summary>
        /// Adds the boundary-set combo and the selection button by code. It has to run after
        /// InitializeComponent because it adds a control into grpObject.
        /// </summary>
        private void InitCustomComponent()
        {
            // 
            // components
            // 
            this.components = new System.ComponentModel.Container();
            // Used only to load btnSelectObjects.Image from this form's resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualSupports));
            this.cmbBndrSet = new BndrSetComboBox(this.components);
            this.btnSelectObjects = new SelectButton();
            this.grpObject.SuspendLayout();
            this.SuspendLayout();

            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.Location = new System.Drawing.Point(97, 9);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.Size = new System.Drawing.Size(153, 20);
            this.cmbBndrSet.TabIndex = 1;
            // Only the displayed strValue reaches the save path, through cmbBndrSet.Text. The Key
            // value member is not read anywhere in this form.
            this.cmbBndrSet.ValueMember = "Key";

            // 
            // btnSelectObjects
            // 
            this.btnSelectObjects.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectObjects.Checked = true;
            this.btnSelectObjects.GroupControl = null;
            this.btnSelectObjects.GroupMode = true;
            this.btnSelectObjects.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectObjects.Image")));
            this.btnSelectObjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectObjects.InActiveForm = true;
            this.btnSelectObjects.Location = new System.Drawing.Point(6, 44);
            this.btnSelectObjects.MultiSelectionMode = true;
            this.btnSelectObjects.Name = "btnSelectObjects";
            this.btnSelectObjects.OrgText = "";
            this.btnSelectObjects.SelectMode = true;
            // This node, beam and plane mask is replaced as soon as OnLoadForm sets
            // cmbType.SelectedIndex, so the mask set in cmbType_SelectedIndexChanged is the one
            // that takes effect.
            this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.POINT | GTS2D_adp.SelectType.BEAM | GTS2D_adp.SelectType.PLANE;
            this.btnSelectObjects.Size = new System.Drawing.Size(257, 23);
            this.btnSelectObjects.TabIndex = 3;
            this.btnSelectObjects.TabStop = true;
            this.btnSelectObjects.Text = "객체 선택";
            this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;

            // 컨트롤 추가
            this.Controls.Add(this.cmbBndrSet);
            this.grpObject.Controls.Add(this.btnSelectObjects);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InitHandler()
        {
            // The signal that drives preview updates while the user picks objects in the view.
            btnSelectObjects.SelectedKeyListChanged += new SelectButton.SelectedKeyListChangedEventHandler(btnSelectObjects_SelectedKeyListChanged);
        }

        /// <summary>
        /// Called only from btnReset_Click, after the preview has been checked.
        /// </summary>
        private void Reset()
        {
            List<UInt32> keyList = btnSelectObjects.GetSelectedKeyList();
            // Keys are deselected only when some exist, and before InitCtrls, so controls are
            // reset after the selection has gone.
            if (keyList.Count > 0)
            {
                btnSelectObjects.DeselectSelectedKeys();
            }
            InitCtrls();
        }

        /// <summary>
        /// Builds the record exactly as Dlg2Data does, including the message boxes, so a failed
        /// preview can show the same prompts as a failed save.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (dba.isConnectDB() == false)
            {
                return false;
            }

            // These checks mirror Dlg2Data, so a preview is refused under the same conditions as a
            // save.
            List<UInt32> keyList = btnSelectObjects.GetSelectedKeyList();
            if (keyList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }
            if (cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }

            T_SPPT_CS sppt = new T_SPPT_CS();
            sppt.nObjectType = cmbType.SelectedIndex;
            sppt.bDX = chkDX.Checked;
            sppt.bDZ = chkDZ.Checked;
            sppt.bRY = chkRY.Checked;
            sppt.bP  = chkP.Checked;

            // Unlike AddSppt, this takes no boundary set name, yet an empty set still blocks the
            // preview.
            return dba.bndrAdapter.AddPreviewSppt(sppt, keyList);
        }

        /// <summary>
        /// On the first load ApplyLanguage has already cleared cmbType, so the index moves from -1
        /// to 0. The change event fires and narrows selection to nodes.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();

            // The boundary set list is filled on load rather than in the constructor.
            cmbBndrSet.Initialize();
        }

        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            // The boundary set dialog is modal; cmbBndrSet is not refreshed here after it closes.
            BoundarySet bndrSetDlg = new BoundarySet();
            bndrSetDlg.SetInitPos(MFormBaseInitPos.TOPLEFT, 0, 0, false);
            bndrSetDlg.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // explicitly.
            bndrSetDlg.Dispose();
        }

        /// <summary>
        /// Narrows the selection filter to match the chosen kind. Objects already selected are left
        /// as they are.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the first entry that ApplyLanguage adds (IDS_NODE); any other index,
            // including -1 when nothing is chosen, falls through to curve selection.
            if (cmbType.SelectedIndex == 0)//node
            {
                btnSelectObjects.SelectType = SelectType.NODE;
            }
            else//curve
            {
                btnSelectObjects.SelectType = SelectType.BEAM;
            }
        }

        /// <summary>
        /// Hands off to the base class preview routine, which this form only feeds through
        /// AddPreviewData.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // The preview data is checked before Reset clears the selection, since the preview is
            // built from the selected keys.
            CheckPreviewData(true);
            Reset();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // The preview is checked only after a successful save; when Dlg2Data fails the
                // dialog stays open with its selection and preview unchanged.
                CheckPreviewData(false);

                btnSelectObjects.DeselectSelectedKeys();

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Wired as btnClose's Click handler. The button's own DialogResult of Cancel is restated
        /// here before Close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With nothing selected, the preview check and deselection are skipped and the dialog
            // only closes.
            List<UInt32> keyList = btnSelectObjects.GetSelectedKeyList();
            if (keyList.Count > 0)
            {
                CheckPreviewData(false);
                btnSelectObjects.DeselectSelectedKeys();
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply saves like OK but keeps the dialog open; the DOF boxes and boundary set keep
            // their values for the next selection.
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                btnSelectObjects.DeselectSelectedKeys();
            }
        }

        private void btnSelectObjects_SelectedKeyListChanged(object sender, EventArgs e)
        { 
            // Any change to the selection rebuilds the preview.
            UpdatePreviewData();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            // Without a database connection the help request is dropped silently.
            if (dba.isConnectDB())
            {
                // Help runs only when the main form is a FormMainBase; otherwise the request is
                // ignored.
                FormMainBase form = dba.CtrlManager.FormMain;
                if (form != null)
                {
                    form.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
