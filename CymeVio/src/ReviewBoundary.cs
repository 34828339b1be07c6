/*
 * Assigns reference points or lines, picked through the select group, to a boundary set chosen or
 * named in the combo. On load, InitCtrls resets the controls and Data2Dlg then fills them from a
 * fresh T_REBN_CS. Each selection change refreshes the preview through AddPreviewData.
 * AddPreviewData and Dlg2Data both pass GetSelectedKeyList first and build the same T_REBN_CS from
 * the combo key and the select index. OK and Apply commit through AddRebn, and only on success
 * clear the preview and selection. OK then closes the dialog, while Apply leaves it open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Dialog that assigns the selected reference points or lines to a boundary set, with preview,
    /// apply and reset.
    /// </summary>
    public class ReviewBoundary : LFormBase
    {
        /// <summary>
        /// Holds cmbBndrSet, which is built with this container, so Dispose releases the combo
        /// together with the container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Supplies the selected keys, and its SelectedIndex becomes nObjectType in both Dlg2Data
        /// and AddPreviewData.
        /// </summary>
        private GroupSelectObject groupSelectObject;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;

        private System.Windows.Forms.Button btnBndrSet;
        /// <summary>
        /// Supplies two values: the set key through GetCurSelKey, and its Text, which is passed as
        /// the set name and must not be empty.
        /// </summary>
        private BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.Label lblBndrSet;

        #region UI Generator

        /// <summary>
        /// The container is disposed only on an explicit dispose, not on finalization, but the base
        /// class is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order in which select types are added sets the indexes, 0 for reference point and 1
        /// for line, which Data2DlgObjectType checks against; SelectedIndex starts at -1, meaning
        /// no type.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupSelectObject = new CymeVio.GroupSelectObject();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupSelectObject
            // 
            this.groupSelectObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSelectObject.AutoSize = true;
            this.groupSelectObject.Location = new System.Drawing.Point(12, 36);
            this.groupSelectObject.Name = "groupSelectObject";
            this.groupSelectObject.SelectedIndex = -1;
            this.groupSelectObject.SelectTypeList.Add(GTS2D_adp.SelectType.SLCT_REF_POINT);
            this.groupSelectObject.SelectTypeList.Add(GTS2D_adp.SelectType.SLCT_LINE);
            this.groupSelectObject.Size = new System.Drawing.Size(286, 73);
            this.groupSelectObject.TabIndex = 3;
            this.groupSelectObject.SelectedKeyListChanged += new CymeVio.GroupSelectObject.SelectedKeyListChangedEventHandler(this.groupSelectObject_SelectedKeyListChanged);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(243, 118);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(182, 118);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(121, 118);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.IsMeasuring = true;
            this.cmbBndrSet.ItemHeight = 12;
            this.cmbBndrSet.Location = new System.Drawing.Point(97, 9);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbBndrSet.Size = new System.Drawing.Size(169, 18);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.ValueMember = "Key";
            this.cmbBndrSet.SelectedIndexChanged += new System.EventHandler(this.cmbBndrSet_SelectedIndexChanged);
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(12, 9);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(80, 20);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 118);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 118);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 4;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(272, 7);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // ReviewBoundary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 153);
            this.Controls.Add(this.groupSelectObject);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.cmbBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Name = "ReviewBoundary";
            this.Text = "경계 재조사";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion UI Generator
        public ReviewBoundary()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it writes into the controls created there,
            // replacing the designer's fixed Korean captions.
            ApplyLanguage();

            // Ties this dialog's preview drawing to the _REBN label so it can be cleared
            // separately from other previews.
            this.SetPreviewType(gdbAdapter.D_LABEL._REBN);
        }

        /// <summary>
        /// Only the buttons with captions are translated; Reset, Preview and the boundary-set
        /// button show images instead.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.Text = TM._LS("IDS_SWX_REBN");
        }

        public override void Data2Dlg()
        {
            DBAdapter m_pGtsAPI = DBAdapter.GetDocPoint();

            T_REBN_CS aData = new T_REBN_CS();

            // Starts from a fresh T_REBN_CS, so the dialog opens with defaults rather than the
            // last values used.
            this.Data2DlgBsetK(aData.BsetK);
            this.Data2DlgObjectType(aData.nObjectType);

            this.ChangeOption();
        }

        void Data2DlgBsetK(UInt32 BsetK)
        {
            // A key of zero means no set is chosen yet, so a new set name is proposed in the combo
            // text.
            if (BsetK != 0)
            {
                // When the key is not in the combo, the method stops and leaves the combo as it
                // was.
                if (this.cmbBndrSet.SetCurrentSelByKey(BsetK) == false) return;
            }
            else
            {
                DBAdapter m_pGtsAPI = DBAdapter.GetDocPoint();
                this.cmbBndrSet.Text = m_pGtsAPI.bndrAdapter.GetNewBndrSet();
            }
        }

        void Data2DlgObjectType(int nObjectType)
        {
            // Only 0 and 1 are accepted, matching the two select types added in
            // InitializeComponent: reference point and line.
            if (nObjectType < 0 || nObjectType > 1) return;

            this.groupSelectObject.SelectedIndex = nObjectType;
        }

        void Data2DlgGeomID(UInt32 nGeomID)
        {
        }

        /// <summary>
        /// Returns false, without touching preview or selection, when the checks in
        /// GetSelectedKeyList fail or AddRebn reports failure.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter m_pGtsAPI = DBAdapter.GetDocPoint();

            List<UInt32> aKey;
            if (GetSelectedKeyList(out aKey) == false) return false;

            T_REBN_CS aData = new T_REBN_CS();
            aData.BsetK = this.cmbBndrSet.GetCurSelKey();
            // For example, a line selection gives 1 here, and a reference point gives 0.
            aData.nObjectType = this.groupSelectObject.SelectedIndex;

            // The typed name is passed along as well, so a set the user names here can be created
            // as part of the same call.
            string strBndrName = this.cmbBndrSet.Text;

            if (m_pGtsAPI.bndrAdapter.AddRebn(aKey, aData, strBndrName) == false) return false;

            return true;
        }

        /// <summary>
        /// Clears the selection before InitCtrls, so the controls are reset without any keys still
        /// held.
        /// </summary>
        private void Reset()
        {
            this.groupSelectObject.DeselectSelectedKeys();
            this.InitCtrls();
        }
        /// <summary>
        /// Builds the same record as Dlg2Data, but passes it ahead of the keys and sends no set
        /// name, so only an existing key is previewed.
        /// </summary>
        protected override bool AddPreviewData()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            List<UInt32> aKey;
            if (GetSelectedKeyList(out aKey) == false) return false;

            T_REBN_CS aRebn = new T_REBN_CS();
            aRebn.BsetK = this.cmbBndrSet.GetCurSelKey();
            aRebn.nObjectType = this.groupSelectObject.SelectedIndex;

            if (dbAdapter.bndrAdapter.AddPreviewRebn(aRebn, aKey) == false) return false;

            return true;
        }

        private void ChangeOption()
        {

        }

        /// <summary>
        /// Shows a message and returns false when nothing is selected or no boundary set name is
        /// given; callers stop at once.
        /// </summary>
        private bool GetSelectedKeyList(out List<UInt32> aKey)
        {
            aKey = this.groupSelectObject.GetSelectedKeyList();
            if (aKey.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }

            // Only an exactly empty string is rejected; a name made of spaces passes this check.
            if (this.cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        #region Form Event Proc

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Controls are reset before Data2Dlg fills them, so the default values are applied
            // last.
            this.InitCtrls();
            this.Data2Dlg();
        }

        private void cmbBndrSet_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            BoundarySet pFrmBndrSet = new BoundarySet();
            pFrmBndrSet.SetInitPos(MLib.MFormBaseInitPos.eLastPos);
            // ShowDialog does not dispose the form when it closes, so the next line releases it
            // explicitly.
            pFrmBndrSet.ShowDialog(this);
            pFrmBndrSet.Dispose();
        }

        #endregion Form Event Proc

        private void groupSelectObject_SelectedKeyListChanged(object sender, EventArgs e)
        {
            // Keeps the preview matching the selection each time it changes.
            this.UpdatePreviewData();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            OnPreview();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // true clears the preview before the controls reset, so nothing stale stays on screen.
            CheckPreviewData(true);

            this.Reset();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // Runs only after the data was added successfully; on failure the preview and
                // selection stay so the user can correct them.
                CheckPreviewData(false);
                this.groupSelectObject.DeselectSelectedKeys();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Reads the selection before closing so that the preview is cleared only when
            // something is selected.
            List<UInt32> aKey = this.groupSelectObject.GetSelectedKeyList();

            // When nothing is selected there is no preview to clear.
            if (aKey.Count > 0)
            {
                CheckPreviewData(false);
                this.groupSelectObject.DeselectSelectedKeys();
            }

            // Close reports Cancel even after earlier Apply clicks have already saved data.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Unlike OK, the dialog stays open so further selections can be assigned.
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                this.groupSelectObject.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// Forwards F1 help only when a database is connected and a main form exists; otherwise the
        /// request is silently ignored.
        /// </summary>
        private new void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB())
            {
                GTS2D_adp.FormMainBase mainForm = adapter.CtrlManager.FormMain;
                if (mainForm != null)
                {
                    mainForm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
