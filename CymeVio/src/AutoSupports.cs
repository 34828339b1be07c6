/*
 * Dialog that adds supports from a boundary set and from either picked mesh sets or all of them.
 * InitializeComponent builds the standard controls, and InitCustomCtrl then adds the boundary-set
 * combo box and the mesh-set select button. The Load handler syncs that button with the "consider
 * all" box and fills the combo. OK runs Dlg2Data, which checks the connection, the boundary-set
 * name and the mesh keys before calling the boundary adapter, and closes the dialog only when that
 * call succeeds. The help key is forwarded to the main window when a document is connected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;
using GTS2D_db;
using gdbAdapter;
using MLib;


namespace CymeVio
{
	public class AutoSupports : SFormBase
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnBndrSet;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.Label lblBndrSet;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox frmMeshSet;
        private GTS2D_adp.SelectButton btnSelectMeshSet;
        private System.Windows.Forms.CheckBox chkConsider;

		/// <summary>
		/// ApplyLanguage comes last because it writes the text of btnSelectMeshSet, which
		/// InitCustomCtrl creates; called any earlier, it would reach a null field.
		/// </summary>
		public AutoSupports()
		{
			InitializeComponent();
            this.InitCustomCtrl();

			ApplyLanguage();
		}

        /// <summary>
        /// Only the container is released here; controls placed in Controls are disposed by the
        /// base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Language
		/// <summary>
		/// Replaces the fixed designer captions with localized strings looked up by key. btnReset
		/// and btnBndrSet carry only images and get no text.
		/// </summary>
		protected override void ApplyLanguage()
		{
            this.lblBndrSet.Text        = TM._LS("IDS_BOUNDARY_SET");
            this.btnClose.Text          = TM._LS("IDS_CANCEL");
            this.btnOK.Text             = TM._LS("IDS_OK");

            this.frmMeshSet.Text        = TM._LS("IDS_SELECT_MESH_SET");
			this.chkConsider.Text       = TM._LS("IDS_CMD_AUTOSPPT_CONSIDER_ALL");
            this.btnSelectMeshSet.Text  = TM._LS("IDS_CMD_SELECT_MESH");
            this.Text = TM._LS("IDS_CMD_AUTOSPPT");
		}
		#endregion

        private void InitCustomCtrl()
        {
            // The container is created here, not in InitializeComponent, so the combo box is
            // registered with it and Dispose can release it.
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoSupports));
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.btnSelectMeshSet = new GTS2D_adp.SelectButton();
            // frmMeshSet must already exist, so this runs after InitializeComponent.
            this.frmMeshSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            // The combo sits on the top row between lblBndrSet (x 14, width 80) and btnBndrSet at
            // x 255; 97 + 153 ends at 250, leaving a small gap before the button.
            this.cmbBndrSet.Location = new System.Drawing.Point(97, 9);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.Size = new System.Drawing.Size(153, 20);
            this.cmbBndrSet.TabIndex = 1;
            // Items bind through strValue for display and Key for value, but Dlg2Data reads only
            // the displayed Text and passes that name on.
            this.cmbBndrSet.ValueMember = "Key";
            // 
            // btnSelectMeshSet
            // 
            this.btnSelectMeshSet.Appearance = System.Windows.Forms.Appearance.Button;
            // Starts checked while the "consider all" box also starts checked; ChangeSelectButton
            // on load disables it.
            this.btnSelectMeshSet.Checked = true;
            this.btnSelectMeshSet.GroupControl = null;
            this.btnSelectMeshSet.GroupMode = true;
            this.btnSelectMeshSet.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectMeshSet.Image")));
            this.btnSelectMeshSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectMeshSet.InActiveForm = true;
            // Placed inside frmMeshSet below chkConsider, which sits at y 20 with a height of 16.
            this.btnSelectMeshSet.Location = new System.Drawing.Point(6, 42);
            this.btnSelectMeshSet.MultiSelectionMode = true;
            this.btnSelectMeshSet.Name = "btnSelectMeshSet";
            this.btnSelectMeshSet.OrgText = "";
            this.btnSelectMeshSet.SelectMode = true;
            // Limits picks to mesh sets, and MultiSelectionMode lets several be picked; Dlg2Data
            // reads all of them through GetSelectedKeyList.
            this.btnSelectMeshSet.SelectType = GTS2D_adp.SelectType.LIST_TYPE_MESH_SET;
            this.btnSelectMeshSet.Size = new System.Drawing.Size(255, 23);
            this.btnSelectMeshSet.TabIndex = 1;
            this.btnSelectMeshSet.TabStop = true;
            this.btnSelectMeshSet.Text = "요소망 선택";
            this.btnSelectMeshSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectMeshSet.UseVisualStyleBackColor = true;
            // 
            // AutoSupports
            // 
            this.Controls.Add(this.cmbBndrSet);
            this.frmMeshSet.Controls.Add(this.btnSelectMeshSet);
            this.frmMeshSet.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#region Designer
        private void InitializeComponent()
        {
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.frmMeshSet = new System.Windows.Forms.GroupBox();
            this.chkConsider = new System.Windows.Forms.CheckBox();
            this.frmMeshSet.SuspendLayout();
            this.SuspendLayout();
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
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(208, 120);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(71, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(131, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(13, 120);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmMeshSet
            // 
            this.frmMeshSet.Controls.Add(this.chkConsider);
            this.frmMeshSet.Location = new System.Drawing.Point(12, 37);
            this.frmMeshSet.Name = "frmMeshSet";
            this.frmMeshSet.Size = new System.Drawing.Size(267, 73);
            this.frmMeshSet.TabIndex = 3;
            this.frmMeshSet.TabStop = false;
            this.frmMeshSet.Text = "요소망세트 선택";
            // 
            // chkConsider
            // 
            this.chkConsider.AutoSize = true;
            this.chkConsider.Checked = true;
            this.chkConsider.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConsider.Location = new System.Drawing.Point(8, 20);
            this.chkConsider.Name = "chkConsider";
            this.chkConsider.Size = new System.Drawing.Size(140, 16);
            this.chkConsider.TabIndex = 0;
            this.chkConsider.Text = "모든 요소망세트 고려";
            this.chkConsider.UseVisualStyleBackColor = true;
            this.chkConsider.Click += new System.EventHandler(this.OnClickedChkConsider);
            // 
            // AutoSupports
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 153);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Controls.Add(this.frmMeshSet);
            this.Name = "AutoSupports";
            this.Text = "Smart Supports";
            this.Load += new System.EventHandler(this.AutoSupports_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.frmMeshSet.ResumeLayout(false);
            this.frmMeshSet.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Called on load and from Reset. It reads no model data and only reapplies the check-box
		/// rule to the select button.
		/// </summary>
		public override void InitCtrls()
		{
			ChangeSelectButton();
		}

        /// <summary>
        /// Returns false with no message when no document is connected, and with a message when the
        /// boundary set or the mesh pick is missing; true means AddSpptAuto succeeded.
        /// </summary>
        public override bool Dlg2Data()
		{
			DBAdapter dbAdapter = DBAdapter.GetDocPoint();

			if (dbAdapter.isConnectDB() == false)
			{
				return false;
			}

            // The boundary set is checked before the mesh selection, so with both missing only the
            // boundary message shows.
            if (this.cmbBndrSet.Text == "")
			{
				// The product name serves as the message box caption.
				System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
				return false;
			}

			List<uint> keylist = this.btnSelectMeshSet.GetSelectedKeyList();
			// With "consider all" checked an empty key list is accepted; AddSpptAuto then gets the
			// flag to use all mesh sets.
			if (chkConsider.Checked == false && keylist.Count < 1)
			{
				System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_MESH"), DBAdapter.GetProductName());
				return false;
			}
			
            // Keys still picked while "consider all" is checked are passed along with the flag.
            if(dbAdapter.bndrAdapter.AddSpptAuto(keylist, this.cmbBndrSet.Text, this.chkConsider.Checked) )
			{
                // Selection is cleared only after a successful add; failure keeps it.
                dbAdapter.SelectControl.DeselectAll(this);
				return true;
			}
			return false;
		}


		#region User Function
		/// <summary>
		/// Clears picked mesh sets but leaves the check box as it is, then reapplies the button
		/// state for it.
		/// </summary>
		private void Reset()
		{
			this.btnSelectMeshSet.DeselectSelectedKeys();

			InitCtrls();
		}

		/// <summary>
		/// Keeps the mesh-set button usable only when the user picks sets by hand.
		/// </summary>
		private void ChangeSelectButton()
		{
			if (this.chkConsider.Checked)
			{
				// Disabling the button stops new picks, but it does not clear keys already picked.
				this.btnSelectMeshSet.Enabled = false;
			}
			else
			{
				// The form is activated before the button is enabled so picks go to this dialog's
				// selector.
				SelectButton.OnForcibleActivateForm(this as Form);
				this.btnSelectMeshSet.Enabled = true;
			}
		}
		#endregion

		#region Ctrl Event ==> Button
		/// <summary>
		/// InitCtrls first syncs the button with the check box's start state, then the boundary-set
		/// list is filled.
		/// </summary>
		private void AutoSupports_Load(object sender, EventArgs e)
		{
			InitCtrls();
            this.cmbBndrSet.Initialize();
		}
		private void btnReset_Click(object sender, EventArgs e)
		{
			Reset();
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			// When Dlg2Data returns false the dialog stays open; any message has already been
			// shown inside it.
			if (Dlg2Data())
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		/// <summary>
		/// btnClose also carries DialogResult.Cancel, so Esc or the button close the dialog either
		/// way.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		private void btnBndrSet_Click(object sender, EventArgs e)
		{
			// The boundary-set editor opens modally at screen centre with this dialog as owner,
			// and the using block disposes it once it closes.
			using (BoundarySet frmPrevBndrSet = new BoundarySet())
			{
				frmPrevBndrSet.SetInitPos(MFormBaseInitPos.CENTER_SCREEN);
				frmPrevBndrSet.ShowDialog(this);
			}
		}
		#endregion

		#region Ctrl Event ==> Check
		/// <summary>
		/// Click rather than CheckedChanged, so only user clicks refresh the button state.
		/// </summary>
		private void OnClickedChkConsider(object sender, EventArgs e)
		{
			ChangeSelectButton();
		}
		#endregion

        /// <summary>
        /// Help goes to the main window's online help only when a document is connected and a main
        /// window exists; otherwise the request is dropped without notice.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            if (dbAdapter.isConnectDB())
            {
                FormMainBase mainWnd = dbAdapter.CtrlManager.FormMain;
                if (null != mainWnd)
                {
                    mainWnd.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
	}
}
