/*
 * Collects a temperature gradient load from the dialog and stores it through the document database
 * adapter. On Load, InitCtrls binds the unit boxes and Data2Dlg writes default values. Selection
 * changes and the preview button go through the base class preview calls, and AddPreviewData
 * builds a record in the same way as Dlg2Data. OK and Apply store that record, then clear the
 * preview and deselect the targets; only OK closes the dialog. Reset and Close also clear the
 * preview and the selection before they reset the fields or close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;
using CymeVio.Properties;
using MLib;

namespace CymeVio
{
    /// <summary>
    /// Dialog that builds a temperature gradient load on the selected faces or groups and adds it
    /// to the load set named in the combo box.
    /// </summary>
    public class TamperatureGradient : LFormBase
    {
        /// <summary>
        /// Owns the unit boxes, unit labels and load set combo, which are created with this
        /// container, so Dispose releases them through it.
        /// </summary>
        private Container components;

        private Button btnLoadSet;
        private LoadSetComboBox cmbLoadSet;
        private Label lblLoadSet;
        private GroupBox grpGradient;

        /// <summary>
        /// Height value in the current length unit; it is enabled only while chkUseHZ is checked.
        /// </summary>
        private UnitText txtHz;
        private UnitLable untHz;
        private CheckBox chkUseHZ;
        private UnitText txtT2zT1z;
        private UnitLable untT2zT1z;
        private Label lblT2zT1z;

        private Button btnApply;
        private Button btnClose;
        private Button btnOK;
        private Button btnReset;
        private Button btnPreview;
        
        private PictureBox lblPicture;
        /// <summary>
        /// Offers face and group targets. Its SelectedIndex becomes the record's nObjectType and
        /// its key list becomes the set of targets the load is applied to.
        /// </summary>
        private GroupSelectObject selectButtonVariableType;

        /// <summary>
        /// The container is disposed only on an explicit dispose and only if InitializeComponent
        /// created it; the base class handles the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.grpGradient = new System.Windows.Forms.GroupBox();
            this.txtHz = new GTS2D_adp.UnitText(this.components);
            this.txtT2zT1z = new GTS2D_adp.UnitText(this.components);
            this.untHz = new GTS2D_adp.UnitLable(this.components);
            this.chkUseHZ = new System.Windows.Forms.CheckBox();
            this.untT2zT1z = new GTS2D_adp.UnitLable(this.components);
            this.lblT2zT1z = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.lblPicture = new System.Windows.Forms.PictureBox();
            this.selectButtonVariableType = new GroupSelectObject();
            this.grpGradient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPicture)).BeginInit();
            this.SuspendLayout();
            //
            // lblLoadSet
            //
            this.lblLoadSet.Location = new System.Drawing.Point(14, 10);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(53, 20);
            this.lblLoadSet.TabIndex = 0;
            this.lblLoadSet.Text = "하중세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // grpGradient
            //
            this.grpGradient.Controls.Add(this.txtHz);
            this.grpGradient.Controls.Add(this.txtT2zT1z);
            this.grpGradient.Controls.Add(this.untHz);
            this.grpGradient.Controls.Add(this.chkUseHZ);
            this.grpGradient.Controls.Add(this.untT2zT1z);
            this.grpGradient.Controls.Add(this.lblT2zT1z);
            this.grpGradient.Location = new System.Drawing.Point(12, 230);
            this.grpGradient.Name = "grpGradient";
            this.grpGradient.Size = new System.Drawing.Size(269, 81);
            this.grpGradient.TabIndex = 5;
            this.grpGradient.TabStop = false;
            this.grpGradient.Text = "온도경사";
            //
            // txtHz
            //
            this.txtHz.Location = new System.Drawing.Point(97, 47);
            this.txtHz.Name = "txtHz";
            this.txtHz.Size = new System.Drawing.Size(100, 21);
            this.txtHz.TabIndex = 4;
            this.txtHz.Text = "0";
            this.txtHz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHz.TransValue = true;
            this.txtHz.UnitType = 0;
            this.txtHz.UnitValue = 0.0;
            this.txtHz.valueTypeDouble = true;
            //
            // txtT2zT1z
            //
            this.txtT2zT1z.Location = new System.Drawing.Point(97, 21);
            this.txtT2zT1z.Name = "txtT2zT1z";
            this.txtT2zT1z.Size = new System.Drawing.Size(100, 21);
            this.txtT2zT1z.TabIndex = 1;
            this.txtT2zT1z.Text = "0";
            this.txtT2zT1z.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtT2zT1z.TransValue = true;
            this.txtT2zT1z.UnitType = 0;
            this.txtT2zT1z.UnitValue = 0.0;
            this.txtT2zT1z.valueTypeDouble = true;
            //
            // untHz
            //
            this.untHz.Location = new System.Drawing.Point(200, 48);
            this.untHz.Name = "untHz";
            this.untHz.Size = new System.Drawing.Size(65, 21);
            this.untHz.TabIndex = 5;
            this.untHz.Text = "mm";
            this.untHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untHz.UnitType = 0;
            //
            // chkUseHZ
            //
            this.chkUseHZ.Checked = true;
            this.chkUseHZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseHZ.Location = new System.Drawing.Point(23, 48);
            this.chkUseHZ.Name = "chkUseHZ";
            this.chkUseHZ.Size = new System.Drawing.Size(54, 21);
            this.chkUseHZ.TabIndex = 3;
            this.chkUseHZ.Text = "Hz";
            this.chkUseHZ.UseVisualStyleBackColor = true;
            this.chkUseHZ.CheckedChanged += new System.EventHandler(this.chkUseHZ_CheckedChanged);
            //
            // untT2zT1z
            //
            this.untT2zT1z.Location = new System.Drawing.Point(200, 21);
            this.untT2zT1z.Name = "untT2zT1z";
            this.untT2zT1z.Size = new System.Drawing.Size(65, 21);
            this.untT2zT1z.TabIndex = 2;
            this.untT2zT1z.Text = "[T]";
            this.untT2zT1z.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untT2zT1z.UnitType = 0;
            //
            // lblT2zT1z
            //
            this.lblT2zT1z.Location = new System.Drawing.Point(21, 21);
            this.lblT2zT1z.Name = "lblT2zT1z";
            this.lblT2zT1z.Size = new System.Drawing.Size(56, 21);
            this.lblT2zT1z.TabIndex = 0;
            this.lblT2zT1z.Text = "T2z-T1z";
            this.lblT2zT1z.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnApply
            //
            this.btnApply.Location = new System.Drawing.Point(224, 317);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            //
            // btnClose
            //
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(163, 317);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(102, 317);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnReset
            //
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(42, 317);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 7;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            //
            // btnPreview
            //
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(11, 317);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            //
            // btnLoadSet
            //
            this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(255, 7);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 2;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
            //
            // cmbLoadSet
            //
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.Location = new System.Drawing.Point(97, 9);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.Size = new System.Drawing.Size(153, 20);
            this.cmbLoadSet.TabIndex = 1;
            this.cmbLoadSet.ValueMember = "Key";
            //
            // lblPicture
            //
            this.lblPicture.BackColor = System.Drawing.Color.White;
            this.lblPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPicture.Image = global::CymeVio.Properties.Resources.Load_TemperatureGradient;
            this.lblPicture.Location = new System.Drawing.Point(12, 115);
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.Size = new System.Drawing.Size(269, 106);
            this.lblPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.lblPicture.TabIndex = 11;
            this.lblPicture.TabStop = false;
            //
            // selectButtonVariableType
            //
            this.selectButtonVariableType.AutoSize = true;
            this.selectButtonVariableType.Location = new System.Drawing.Point(12, 35);
            this.selectButtonVariableType.Name = "selectButtonVariableType";
            this.selectButtonVariableType.SelectedIndex = -1;
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.ST_FACE);
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.ST_GROUP);
            this.selectButtonVariableType.Size = new System.Drawing.Size(269, 74);
            this.selectButtonVariableType.TabIndex = 12;
            //
            // TamperatureGradient
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;    
            this.ClientSize = new System.Drawing.Size(292, 350);
            this.Controls.Add(this.selectButtonVariableType);
            this.Controls.Add(this.lblPicture);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpGradient);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.lblLoadSet);
            this.Name = "TamperatureGradient";
            this.Text = "온도경사 정의";
            this.Load += this.OnLoadForm;
            this.HelpRequested += new HelpEventHandler(OnHelpRequested);
            this.grpGradient.ResumeLayout(false);
            this.grpGradient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        //----------------------------------------

        #region Constuct and Destruct
        public TamperatureGradient()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the localized strings replace the texts the
            // designer set.
            ApplyLanguage();

            // Registers this dialog's preview type so the base class routes preview data to the
            // temperature gradient display.
            SetPreviewType(gdbAdapter.D_LABEL._TPGR);

            // Hooked after InitializeComponent, because the selector control must exist before its
            // event can be subscribed.
            InitHandler();
        }
        #endregion Constuct and Destruct

        #region Language
        /// <summary>
        /// Only the load set label, group caption, the three buttons and the window title are
        /// localized; the Hz, T2z-T1z and unit labels keep their designer text.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.lblLoadSet.Text = TM._LS("IDS_LOAD_SET");
            this.grpGradient.Text = TM._LS("IDS_CMD_TEMPGRAD_GRADIENT");

            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnOK.Text = TM._LS("IDS_OK");

            this.Text = TM._LS("IDS_CMD_TEMPGRAD");
        }
        #endregion Language

        #region Overrides
        /// <summary>
        /// Called on Load and by Reset. The combo is refilled with load sets, the T2z-T1z boxes use
        /// the temperature unit and the Hz boxes use the length unit.
        /// </summary>
        public override void InitCtrls()
        {
            this.cmbLoadSet.Initialize();

            this.txtT2zT1z.SetUnitType(gdbAdapter.D_UNITSYS._TEMPER);
            this.untT2zT1z.SetUnitType(gdbAdapter.D_UNITSYS._TEMPER);
            this.txtHz.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.untHz.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);

            // Keeps the height box in step with the checkbox on every re-init, since
            // CheckedChanged does not fire when the state is unchanged.
            this.txtHz.Enabled = chkUseHZ.Checked;
        }

        public override void Data2Dlg()
        {
            // Values come from a freshly constructed record, so the dialog always opens and resets
            // to that record's defaults, not to the last entered load.
            gdbAdapter.T_TPGR_CS tpgrCS = new gdbAdapter.T_TPGR_CS();

            // The selector's index is stored as the object type, so the order of SelectTypeList
            // (face, then group) decides which number means which target.
            this.selectButtonVariableType.SelectedIndex = tpgrCS.nObjectType;
            this.txtT2zT1z.SetValue(tpgrCS.dTz);                
            this.chkUseHZ.Checked = tpgrCS.bUseHz;                
            this.txtHz.SetValue(tpgrCS.dHz);
        }

        /// <summary>
        /// Returns false without storing anything when no database is connected; otherwise returns
        /// AddTpgr's result, which OK and Apply use to decide whether to clean up.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter docP = DBAdapter.GetDocPoint();

            if (docP.isConnectDB() == false)
                return false;

            gdbAdapter.T_TPGR_CS tpgrCS = new gdbAdapter.T_TPGR_CS();

            tpgrCS.nObjectType = this.selectButtonVariableType.SelectedIndex;
            tpgrCS.dTz = this.txtT2zT1z.GetValue();
            tpgrCS.bUseHz = chkUseHZ.Checked;
            // The height is read even when the checkbox is off; bUseHz tells the receiver whether
            // dHz counts.
            tpgrCS.dHz = this.txtHz.GetValue();

            List<uint> KeyList = this.selectButtonVariableType.GetSelectedKeyList();

            // The load set is passed by its displayed text, not by the combo's Key value.
            return docP.loadAdapter.AddTpgr(KeyList, tpgrCS, this.cmbLoadSet.Text);
        }
        #endregion Overrides

        #region Action
        /// <summary>
        /// Subscribed once from the constructor; a second call would make each selection change
        /// refresh the preview twice.
        /// </summary>
        private void InitHandler()
        {
            this.selectButtonVariableType.SelectedKeyListChanged += new GroupSelectObject.SelectedKeyListChangedEventHandler(selectButtonVariableType_SelectedKeyListChanged);
        }

        /// <summary>
        /// Base class preview hook. Like Dlg2Data it returns false when no database is connected,
        /// but it sends the record to the preview path and passes no load set.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter docP = DBAdapter.GetDocPoint();

            if (docP.isConnectDB() == false)
                return false;

            gdbAdapter.T_TPGR_CS tpgrCS = new gdbAdapter.T_TPGR_CS();

            // Must build the record the same way as Dlg2Data so the preview matches what Apply or
            // OK stores.
            tpgrCS.nObjectType = this.selectButtonVariableType.SelectedIndex;
            tpgrCS.dTz = this.txtT2zT1z.GetValue();
            tpgrCS.bUseHz = chkUseHZ.Checked;
            tpgrCS.dHz = this.txtHz.GetValue();

            List<uint> KeyList = this.selectButtonVariableType.GetSelectedKeyList();

            return docP.loadAdapter.AddPreviewTpgr(tpgrCS, KeyList);
        }
        #endregion Action

        #region Events
        /// <summary>
        /// InitCtrls runs first so the boxes already have their unit types when Data2Dlg writes the
        /// default values.
        /// </summary>
        void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// The base class OnPreview drives the preview, which reaches this form through
        /// AddPreviewData.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();            
        }

        /// <summary>
        /// Unlike Close, Reset clears the preview even when nothing is selected.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears the preview before the targets are deselected, so no drawn load is left
            // behind for keys that are no longer selected.
            CheckPreviewData(true);

            List<uint> KeyList = this.selectButtonVariableType.GetSelectedKeyList();
            // Deselecting raises SelectedKeyListChanged and refreshes the preview, so it is
            // skipped when nothing is selected.
            if (KeyList.Count > 0)
            {
                this.selectButtonVariableType.DeselectSelectedKeys();
            }

            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// When storing fails, the dialog stays open with its preview and selection unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // Runs only after the load was stored; on failure the preview and selection stay
                // so the user can correct the input.
                CheckPreviewData(false);

                this.selectButtonVariableType.DeselectSelectedKeys();

                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel, so the result is Cancel on
        /// either path.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With no selection there is no preview to clear, so the cleanup is skipped.
            List<uint> KeyList = this.selectButtonVariableType.GetSelectedKeyList();
            if (KeyList.Count > 0)
            {
                CheckPreviewData(false);
                this.selectButtonVariableType.DeselectSelectedKeys();
            }

            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Works like OK but leaves the dialog open, so another load can be defined with the same
        /// field values on a new selection.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                CheckPreviewData(false);

                this.selectButtonVariableType.DeselectSelectedKeys();
            }
        }

        void btnLoadSet_Click(object sender, EventArgs e)
        {
            LoadSet dlgSelect = new LoadSet();
            // Shown modally, so the load set list must be refreshed by the base combo or by
            // re-init before a new set appears here.
            dlgSelect.SetInitPos(MFormBaseInitPos._INIT_POS_BOTTOM_RIGHT, 0, 0, false);
            dlgSelect.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            dlgSelect.Dispose();
        }

        /// <summary>
        /// Only the enabled state changes; Dlg2Data and AddPreviewData still read txtHz, and bUseHz
        /// carries the checkbox state.
        /// </summary>
        private void chkUseHZ_CheckedChanged(object sender, EventArgs e)
        {
            this.txtHz.Enabled = chkUseHZ.Checked;
        }

        private void selectButtonVariableType_SelectedKeyListChanged(object sender, EventArgs e)
        {
            // Any change of target selection redraws the preview with the current field values.
            UpdatePreviewData();
        }

        /// <summary>
        /// Bound to HelpRequested in InitializeComponent, so F1 on any control of this dialog ends
        /// up here.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docP = DBAdapter.GetDocPoint();

            // Help needs the main form from the open document, so nothing happens without a
            // connected database.
            if (docP.isConnectDB() == false)
                return;

            else
            {
                // FormMain can be null, for example before the main form is registered, so the
                // call is guarded.
                FormMainBase fMain = docP.CtrlManager.FormMain;
                if (fMain != null)
                {
                    fMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
        #endregion Event
    }
}
