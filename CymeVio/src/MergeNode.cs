/*
 * Runs a dialog that merges mesh nodes lying within a length tolerance of each other, keeping the
 * smallest or largest node ID and optionally moving the kept node to the middle position. The user
 * picks nodes with the select button. Find asks the mesh adapter for the nodes within the
 * tolerance and puts them in place of the selection. OK and Apply both run Dlg2Data, which reads
 * the tolerance, the ID choice and the checkbox and passes them to the mesh adapter. Load and
 * Reset both go through InitCtrls, so the dialog opens and resets to the same defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using GTS2D_adp;
namespace CymeVio
{

    /// <summary>
    /// Dialog that finds mesh nodes lying within a length tolerance of each other and merges them,
    /// keeping the node with the smallest or largest ID.
    /// </summary>
    public class MergeNode : SFormBase
    {
        /// <summary>
        /// Owns the tolerance box, which is created with this container, so Dispose frees the box
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblTolerance;
        private UnitText txtTolerance;
        private GroupBox grpNodes;
        private RadioButton rdoLargestID;
        private RadioButton rdoSmallestID;
        private CheckBox chkMergeLocation;
        private Button btnFind;
        private Button btnReset;
        private Button btnOK;
        private Button btnClose;
        private Button btnApply;
        /// <summary>
        /// Holds the picked node keys. Find and the merge both read them, and Find also writes its
        /// results back here.
        /// </summary>
        private SelectButton btnSelectNodes;

        public MergeNode()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the Korean designer texts
            // on controls that only exist once that call has built them.
            ApplyLanguage();
        }

        //======================================================
        // 다국어 변환
        //======================================================
        protected override void ApplyLanguage()
        {
            lblTolerance.Text = TM._LS("IDS_TOLERANCE");//공차
            grpNodes.Text = TM._LS("IDS_CMD_MERGENODE_BASE");//IDS_CMD_MERGENODE_BASE

            rdoLargestID.Text = TM._LS("IDS_CMD_MERGENODE_MAX_ID");//IDS_CMD_MERGENODE_MAX_ID
            rdoSmallestID.Text = TM._LS("IDS_CMD_MERGENODE_MIN_ID");//IDS_CMD_MERGENODE_MIN_ID

            chkMergeLocation.Text = TM._LS("IDS_CMD_MERGENODE_MERGE");//IDS_CMD_MERGENODE_MERGE

            btnFind.Text = TM._LS("IDS_FIND");//IDS_FIND
            btnOK.Text = TM._LS("IDS_OK");//IDS_OK
            btnClose.Text = TM._LS("IDS_CLOSE");//IDS_CLOSE
            btnApply.Text = TM._LS("IDS_APPLY");//IDS_APPLY
            btnSelectNodes.Text = TM._LS("IDS_SELECT_NODE");//IDS_SELECT_NODE
            this.Text = TM._LS("IDS_CMD_MERGENODE");//IDS_CMD_MERGENODE
        }

        // 폼 초기화
        public override void InitCtrls()
        {
            // Repeats the designer's node selection type each time the controls are initialised,
            // including on Reset.
            btnSelectNodes.SelectType = SelectType.eNODE;
            txtTolerance.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            // The designer sets TransValue to true, so this runtime setting replaces it every time
            // the controls are initialised.
            txtTolerance.TransValue = false;
            // Matches the designer text "1e-005", so Reset returns the tolerance to the same
            // default the form opens with.
            txtTolerance.SetValue(1.0E-05);
            // Reset depends on this line to restore the smallest-ID and merge-to-middle defaults.
            rdoSmallestID.Checked = chkMergeLocation.Checked = true;
        }

        // 폼 정보 읽기
        public override bool Dlg2Data()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            // Returns false with no message, so OK leaves the dialog open when no database is
            // connected.
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }
            // The tolerance is parsed from the box's text, not from any unit-converted value of
            // the control.
            double dTol = 0;
            // Text that does not parse shows an error and stops before anything reaches the mesh,
            // so no merge is attempted.
            if (double.TryParse(this.txtTolerance.Text, out dTol) == false)
            {

                MessageBox.Show(TM._LS("IDS_CMD_MERGENODE_ERR_TOL"), DBAdapter.GetProductName());
                return false;
            }
            // The keys are read at merge time, so after Find the merge acts on the found nodes
            // rather than the ones first picked.
            List<uint> keys = btnSelectNodes.GetSelectedKeyList();
            // The mesh adapter expects 0 to keep the smallest ID and 1 to keep the largest.
            int nBase = rdoSmallestID.Checked ? 0 : 1;//가장 작은 ID:0, 가장 큰 ID:1
            // For example, with smallest ID and merge-to-middle both checked, the call gets nBase
            // 0 and true.
            if (dbAdapter.meshAdapter.MergeNode(keys, dTol, nBase, chkMergeLocation.Checked))
            {
                // Selection is cleared only after a successful merge, so after a failure the
                // picked nodes stay selected for another try.
                dbAdapter.SelectControl.DeselectAll(this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Restores only the controls; the caller decides whether the picked nodes are cleared as
        /// well.
        /// </summary>
        private void Reset()
        {
            InitCtrls();
        }

        /// <summary>
        /// Applies the defaults when the form first shows. The designer defaults are replaced here
        /// by the same values Reset uses.
        /// </summary>
        private void MergeNode_Load(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            btnSelectNodes.DeselectSelectedKeys();
            // Picked keys are dropped before the controls are reset to their defaults.
            Reset();
        }

        /// <summary>
        /// Shares Dlg2Data with Apply and differs only in closing the form on success.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes only when the merge succeeded.
            if (Dlg2Data())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// The designer also gives btnClose a Cancel dialog result, so this handler and the button
        /// agree on the result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // On failure, Dlg2Data has either shown its own message or returned silently, and the
            // picked nodes are left as they were.
            if (Dlg2Data())
            {
                // Apply keeps the dialog open and clears the picked nodes so the next batch can be
                // selected.
                btnSelectNodes.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// Reads the connection and the tolerance the same way Dlg2Data does, but on failure it
        /// only returns, because nothing changes in the mesh.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return;
            }
            double dTol = 0;
            if (double.TryParse(this.txtTolerance.Text, out dTol) == false)
            {
                MessageBox.Show(TM._LS("IDS_CMD_MERGENODE_ERR_TOL"), DBAdapter.GetProductName());
                return;
            }
            // For example, picking nodes 3 and 7 with tolerance 1e-05 fills searchedKeys with
            // whatever keys the adapter finds, and only those end up selected.
            List<uint> keys = btnSelectNodes.GetSelectedKeyList();
            List<uint> searchedKeys = new List<uint>();
            // Fills searchedKeys with the nodes found within dTol of the picked ones; nothing is
            // merged here.
            dbAdapter.meshAdapter.MergeNodeFind(keys, dTol, searchedKeys);
            // Clearing first makes the found nodes replace the earlier selection instead of adding
            // to it, so the user can check them before Apply.
            dbAdapter.SelectControl.DeselectAll(this);
            btnSelectNodes.SetSelectedKeyList(searchedKeys);
        }

        /// <summary>
        /// Sends F1 help for this dialog to the main form's online help, and only when a database
        /// is connected.
        /// </summary>
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return;
            }
            FormMainBase formMain = dbAdapter.CtrlManager.FormMain;
            // FormMain can be null, in which case the help request is ignored.
            if (formMain != null)
            {
                formMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            txtTolerance.Enabled = true;
            rdoSmallestID.Enabled = true;
            rdoLargestID.Enabled = true;
            chkMergeLocation.Enabled = true;
            btnFind.Enabled = true;
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the component container only on an explicit dispose; the base class handles
            // the rest in both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeNode));
            this.lblTolerance = new System.Windows.Forms.Label();
            this.txtTolerance = new GTS2D_adp.UnitText(this.components);
            this.grpNodes = new System.Windows.Forms.GroupBox();
            this.rdoLargestID = new System.Windows.Forms.RadioButton();
            this.rdoSmallestID = new System.Windows.Forms.RadioButton();
            this.chkMergeLocation = new System.Windows.Forms.CheckBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSelectNodes = new GTS2D_adp.SelectButton();
            this.grpNodes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTolerance
            // 
            this.lblTolerance.Location = new System.Drawing.Point(12, 43);
            this.lblTolerance.Name = "lblTolerance";
            this.lblTolerance.Size = new System.Drawing.Size(57, 23);
            this.lblTolerance.TabIndex = 1;
            this.lblTolerance.Text = "공차";
            this.lblTolerance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTolerance
            // 
            this.txtTolerance.Location = new System.Drawing.Point(98, 43);
            this.txtTolerance.Name = "txtTolerance";
            this.txtTolerance.Size = new System.Drawing.Size(100, 21);
            this.txtTolerance.TabIndex = 2;
            this.txtTolerance.Text = "1e-005";
            this.txtTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTolerance.TransValue = true;
            this.txtTolerance.UnitType = 0;
            this.txtTolerance.UnitValue = 0D;
            this.txtTolerance.valueTypeDouble = true;
            // 
            // grpNodes
            // 
            this.grpNodes.Controls.Add(this.rdoLargestID);
            this.grpNodes.Controls.Add(this.rdoSmallestID);
            this.grpNodes.Location = new System.Drawing.Point(14, 71);
            this.grpNodes.Name = "grpNodes";
            this.grpNodes.Size = new System.Drawing.Size(265, 47);
            this.grpNodes.TabIndex = 4;
            this.grpNodes.TabStop = false;
            this.grpNodes.Text = "기준 절점";
            // 
            // rdoLargestID
            // 
            this.rdoLargestID.Location = new System.Drawing.Point(141, 17);
            this.rdoLargestID.Name = "rdoLargestID";
            this.rdoLargestID.Size = new System.Drawing.Size(104, 24);
            this.rdoLargestID.TabIndex = 1;
            this.rdoLargestID.Text = "가장 큰 ID";
            this.rdoLargestID.UseVisualStyleBackColor = true;
            // 
            // rdoSmallestID
            // 
            this.rdoSmallestID.Checked = true;
            this.rdoSmallestID.Location = new System.Drawing.Point(17, 17);
            this.rdoSmallestID.Name = "rdoSmallestID";
            this.rdoSmallestID.Size = new System.Drawing.Size(104, 24);
            this.rdoSmallestID.TabIndex = 0;
            this.rdoSmallestID.TabStop = true;
            this.rdoSmallestID.Text = "가장 작은 ID";
            this.rdoSmallestID.UseVisualStyleBackColor = true;
            // 
            // chkMergeLocation
            // 
            this.chkMergeLocation.Checked = true;
            this.chkMergeLocation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMergeLocation.Location = new System.Drawing.Point(14, 123);
            this.chkMergeLocation.Name = "chkMergeLocation";
            this.chkMergeLocation.Size = new System.Drawing.Size(265, 24);
            this.chkMergeLocation.TabIndex = 5;
            this.chkMergeLocation.Text = "중간위치로 절점 병합";
            this.chkMergeLocation.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(204, 42);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 3;
            this.btnFind.Text = "찾기";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(14, 154);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 154);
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
            this.btnClose.Location = new System.Drawing.Point(163, 154);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(224, 154);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSelectNodes
            // 
            this.btnSelectNodes.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNodes.Checked = true;
            this.btnSelectNodes.GroupControl = null;
            this.btnSelectNodes.GroupMode = true;
            this.btnSelectNodes.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNodes.Image")));
            this.btnSelectNodes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNodes.InActiveForm = true;
            this.btnSelectNodes.Location = new System.Drawing.Point(14, 10);
            this.btnSelectNodes.MultiSelectionMode = true;
            this.btnSelectNodes.Name = "btnSelectNodes";
            this.btnSelectNodes.OrgText = "";
            this.btnSelectNodes.SelectMode = true;
            this.btnSelectNodes.SelectType = GTS2D_adp.SelectType.eNODE;
            this.btnSelectNodes.Size = new System.Drawing.Size(265, 23);
            this.btnSelectNodes.TabIndex = 0;
            this.btnSelectNodes.TabStop = true;
            this.btnSelectNodes.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectNodes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNodes.UseVisualStyleBackColor = true;
            // 
            // MergeNode
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 186);
            this.Controls.Add(this.btnSelectNodes);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.chkMergeLocation);
            this.Controls.Add(this.grpNodes);
            this.Controls.Add(this.txtTolerance);
            this.Controls.Add(this.lblTolerance);
            this.Name = "MergeNode";
            this.Text = "절점병합";
            this.Load += new System.EventHandler(this.MergeNode_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpNodes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
