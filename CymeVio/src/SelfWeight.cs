/*
 * Shows a dialog that edits one self-weight record: two factors and the load set the record
 * belongs to. On Load the combo is filled, and Data2Dlg copies into the controls either the record
 * for SelKey or initialized defaults, going through the shared _data buffer. Changing the load set
 * looks up that set's first record key, stores it in SelKey and reloads the controls. OK calls
 * Dlg2Data, which rebuilds _data from the controls and either modifies SelKey's record or adds a
 * new one, and the dialog closes only if that succeeds. SelKey must be set before the form loads
 * for an existing record to be shown.
 */
namespace CymeVio
{
    using GTS2D_adp;
    using MAF.UI.Forms;
    using MLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that edits the X and Z self-weight factors for one load set. SelKey is the record
    /// key, and 0 means a new record.
    /// </summary>
    public class SelfWeight : SFormBase
    {
        /// <summary>
        /// Single buffer shared by Data2Dlg and Dlg2Data. GetSelf fills it when loading, and it is
        /// reinitialized before each save, so the saved record holds only the values read from the
        /// controls plus initialized fields.
        /// </summary>
        private gdbAdapter.T_SELF_CS _data = new gdbAdapter.T_SELF_CS();
        /// <summary>
        /// True only while SelfWeight_Load runs, and OnCmbLoadSetSelectedChangeIndex does nothing
        /// while it is set.
        /// </summary>
        private bool _initData;
        private Button btnCancel;
        private Button btnClose;
        private Button btnLoadSet;
        private Button btnOK;
        private Button btnReset;
        private IContainer components;
        private LoadSetComboBox cmbLoadSet;
        private GroupBox grpSelfWeight;
        private Label lblLoadSet;
        private Label lblX;
        private Label lblZ;
        private PictureBox lblPicture;
        /// <summary>
        /// Key of the record being edited. Both Data2Dlg and the combo handler rewrite it, so after
        /// another load set is picked it refers to that set's record or is 0.
        /// </summary>
        private uint _selKey;
        private UnitText txtX;
        private UnitText txtZ;

        public SelfWeight()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent so the controls exist. It replaces the designer's
            // fixed captions, while btnReset and btnLoadSet keep only their images.
            this.ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            this.lblLoadSet.Text = GTS2D_adp.TM._LS("IDS_LOAD_SET");
            this.grpSelfWeight.Text = GTS2D_adp.TM._LS("IDS_CMD_SELFW_SELFW");
            this.btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CANCEL");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_SELFW");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            LoadSet loadSet = new LoadSet();
            loadSet.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
            // ShowDialog blocks until the load set dialog closes, and it does not dispose a modal
            // form, so the form is disposed explicitly on the next line.
            loadSet.ShowDialog(this);
            loadSet.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A failed save leaves DialogResult unset, so the dialog stays open and the user's
            // values remain in the controls.
            if (this.Dlg2Data())
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset restores the defaults: no horizontal factor and a downward unit factor in Z.
            this.txtX.SetValue(0.0);
            this.txtZ.SetValue(-1.0);
        }

        /// <summary>
        /// Loads the record for SelKey into the controls. If the database is not connected, the
        /// controls are left untouched. If the record cannot be loaded, SelKey drops to 0, so that
        /// OK adds a new record instead of modifying one.
        /// </summary>
        public override void Data2Dlg()
        {
            if (this.SelKey > 0)
            {
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                if (!docPoint.isConnectDB())
                {
                    return;
                }
                // If GetSelf fails, whatever it wrote into _data is discarded, because the SelKey
                // == 0 branch below reinitializes the buffer.
                if (!docPoint.loadAdapter.GetSelf(this.SelKey, this._data))
                {
                    this.SelKey = 0;
                }
            }
            if (this.SelKey == 0)
            {
                this._data.Initialize();
            }
            this.txtX.SetValue(this._data.dFX);
            this.txtZ.SetValue(this._data.dFZ);
            // For a new record this selects the initialized load set key, and SelfWeight_Load then
            // looks up that set's record through the combo handler.
            this.cmbLoadSet.SetCurrentSelByKey(this._data.LsetK);
        }

        /// <summary>
        /// Rebuilds _data from the controls and saves it. An existing key is modified and key 0 is
        /// added under the load set's name. Returns false when the database is not connected or the
        /// save fails, which keeps the dialog open.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return false;
            }
            // Initialize runs before the three control values are copied in, so no field left over
            // from Data2Dlg is saved.
            this._data.Initialize();
            this._data.dFX = this.txtX.GetValue();
            this._data.dFZ = this.txtZ.GetValue();
            this._data.LsetK = this.cmbLoadSet.GetCurSelKey();
            bool flag = false;
            if (this.SelKey > 0)
            {
                flag = docPoint.loadAdapter.ModifySelf(this.SelKey, this._data);
            }
            else
            {
                // For example, picking a load set that has no record leaves SelKey at 0, so this
                // branch adds a record under the combo's displayed text.
                flag = docPoint.loadAdapter.AddSelf(this._data, this.cmbLoadSet.Text);
            }
            return flag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelfWeight));
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.grpSelfWeight = new System.Windows.Forms.GroupBox();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.lblPicture = new System.Windows.Forms.PictureBox();
            this.txtX = new GTS2D_adp.UnitText(this.components);
            this.txtZ = new GTS2D_adp.UnitText(this.components);
            this.grpSelfWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPicture)).BeginInit();
            this.SuspendLayout();
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.Location = new System.Drawing.Point(78, 14);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.Size = new System.Drawing.Size(172, 20);
            this.cmbLoadSet.TabIndex = 1;
            this.cmbLoadSet.ValueMember = "Key";
            this.cmbLoadSet.SelectedIndexChanged += new System.EventHandler(this.OnCmbLoadSetSelectedChangeIndex);
            this.lblLoadSet.Location = new System.Drawing.Point(13, 13);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(59, 20);
            this.lblLoadSet.TabIndex = 0;
            this.lblLoadSet.Text = "하중세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.grpSelfWeight.Controls.Add(this.txtZ);
            this.grpSelfWeight.Controls.Add(this.txtX);
            this.grpSelfWeight.Controls.Add(this.lblPicture);
            this.grpSelfWeight.Controls.Add(this.lblZ);
            this.grpSelfWeight.Controls.Add(this.lblX);
            this.grpSelfWeight.Location = new System.Drawing.Point(15, 37);
            this.grpSelfWeight.Name = "grpSelfWeight";
            this.grpSelfWeight.Size = new System.Drawing.Size(267, 201);
            this.grpSelfWeight.TabIndex = 3;
            this.grpSelfWeight.TabStop = false;
            this.grpSelfWeight.Text = "자중계수";
            this.lblZ.Location = new System.Drawing.Point(9, 173);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(24, 21);
            this.lblZ.TabIndex = 3;
            this.lblZ.Text = "Z";
            this.lblZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblX.Location = new System.Drawing.Point(9, 146);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(24, 21);
            this.lblX.TabIndex = 1;
            this.lblX.Text = "X";
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(166, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(227, 244);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(15, 244);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(256, 13);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 2;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
            this.lblPicture.BackColor = System.Drawing.Color.White;
            this.lblPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPicture.Image = global::CymeVio.Properties.Resources.Load_SelfWeight;
            this.lblPicture.InitialImage = null;
            this.lblPicture.Location = new System.Drawing.Point(11, 21);
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.Size = new System.Drawing.Size(241, 119);
            this.lblPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.lblPicture.TabIndex = 5;
            this.lblPicture.TabStop = false;
            this.txtX.Location = new System.Drawing.Point(39, 147);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(213, 21);
            this.txtX.TabIndex = 6;
            this.txtX.Text = "0";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtX.UnitValue = 0.0;
            this.txtX.valueTypeDouble = true;
            this.txtZ.Location = new System.Drawing.Point(39, 174);
            this.txtZ.Name = "txtZ";
            this.txtZ.Size = new System.Drawing.Size(213, 21);
            this.txtZ.TabIndex = 7;
            this.txtZ.Text = "0";
            this.txtZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZ.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtZ.UnitValue = 0.0;
            this.txtZ.valueTypeDouble = true;
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(294, 279);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpSelfWeight);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.lblLoadSet);
            this.Name = "SelfWeight";
            this.Text = "자중 정의";
            this.Load += new System.EventHandler(this.SelfWeight_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpSelfWeight.ResumeLayout(false);
            this.grpSelfWeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPicture)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// _initData suppresses this handler while the form is loading, because filling the combo
        /// raises this event before the first Data2Dlg. When another load set is picked, its first
        /// self-weight record is loaded. If that set has none, SelKey drops to 0 and OK adds one.
        /// </summary>
        protected void OnCmbLoadSetSelectedChangeIndex(object sender, EventArgs e)
        {
            if (!this._initData)
            {
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                if (docPoint.isConnectDB())
                {
                    uint curSelKey = this.cmbLoadSet.GetCurSelKey();
                    List<uint> list = new List<uint>();
                    docPoint.loadAdapter.GetKeyByLsetSelf(curSelKey, list);
                    // Only the first key is used. Keys {7, 9} give SelKey 7, while an empty list
                    // gives 0, and Data2Dlg then shows initialized values.
                    this.SelKey = list.Count > 0 ? list[0] : 0;
                    this.Data2Dlg();
                }
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded only when a database is connected and the main form exists;
            // otherwise the request is ignored here.
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                FormMainBase formMain = docPoint.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        private void SelfWeight_Load(object sender, EventArgs e)
        {
            // Sets the Z default of -1 before Data2Dlg, so it stays unless a stored record
            // overwrites it.
            this._initData = true;
            this.cmbLoadSet.Initialize();
            this.txtX.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.txtZ.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.txtZ.SetValue(-1.0);
            this.Data2Dlg();
            // This is cleared before the explicit handler call below, which would otherwise return
            // at once.
            this._initData = false;
            // Opened without a record key: the record of the load set the combo shows.
            if (this.SelKey == 0) this.OnCmbLoadSetSelectedChangeIndex(this.cmbLoadSet, EventArgs.Empty);
        }

        public uint SelKey
        {
            get
            {
                return this._selKey;
            }
            set
            {
                this._selKey = value;
            }
        }
    }
}
