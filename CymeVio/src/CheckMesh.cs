/*
 * Shows how many free edges the connected document's mesh has. The count is read from the shared
 * DBAdapter document point when the form loads and again each time Apply is pressed. Close cancels
 * the dialog, and help requests are passed to the main form. Enter triggers Apply because it is
 * the accept button.
 */
namespace CymeVio
{
    using GTS2D_adp;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog for checking the open mesh for free edges.
    /// </summary>
    public class CheckMesh : SFormBase
    {
        private Button btnApply;
        private Button btnClose;
        private IContainer components;
        private GroupBox grpCheckMesh;
        private Label labMeshNum;
        private Label lblFreeEdge;

        public CheckMesh()
        {
            this.InitializeComponent();
            this.ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            // Localised strings replace the designer texts set in InitializeComponent, so this
            // must run after it.
            this.lblFreeEdge.Text = TM._LS("IDS_CMD_CHKMESH_FREE_EDGE");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_CMD_CHKMESH");
        }

        /// <summary>
        /// Running the check on load means the dialog opens with the current count instead of the
        /// designer text.
        /// </summary>
        protected override void OnLoad(EventArgs e) { base.OnLoad(e); DoCheckMesh(); }

        /// <summary>Shows the number of free edges of the 2D mesh.</summary>
        public void DoCheckMesh()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // With no model connected the label is left unchanged, so it keeps the designer text
            // or the last count shown.
            if (db.isConnectDB()) this.labMeshNum.Text = db.meshAdapter.GetFreeEdgeCount().ToString();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Re-reading the count lets the user refresh it after editing the mesh without
            // reopening the dialog.
            this.DoCheckMesh();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Help is forwarded only when a model is connected and the main form exists; otherwise the
        /// request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() && (docPoint.CtrlManager.FormMain != null))
            {
                docPoint.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check skips it here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpCheckMesh = new GroupBox();
            this.labMeshNum = new Label();
            this.lblFreeEdge = new Label();
            this.btnApply = new Button();
            this.btnClose = new Button();
            this.grpCheckMesh.SuspendLayout();
            base.SuspendLayout();
            this.grpCheckMesh.Controls.Add(this.labMeshNum);
            this.grpCheckMesh.Controls.Add(this.lblFreeEdge);
            this.grpCheckMesh.Location = new System.Drawing.Point(13, 12);
            this.grpCheckMesh.Name = "grpCheckMesh";
            this.grpCheckMesh.Size = new System.Drawing.Size(0xfb, 0x31);
            this.grpCheckMesh.TabIndex = 0;
            this.grpCheckMesh.TabStop = false;
            this.labMeshNum.Location = new System.Drawing.Point(0x7b, 0x11);
            this.labMeshNum.Name = "labMeshNum";
            this.labMeshNum.Size = new System.Drawing.Size(0x63, 0x17);
            this.labMeshNum.TabIndex = 1;
            this.labMeshNum.Text = "8";
            this.labMeshNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFreeEdge.Location = new System.Drawing.Point(6, 0x11);
            this.lblFreeEdge.Name = "lblFreeEdge";
            this.lblFreeEdge.Size = new System.Drawing.Size(0x6f, 0x17);
            this.lblFreeEdge.TabIndex = 0;
            this.lblFreeEdge.Text = "자유선 (빨간색)";
            this.lblFreeEdge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApply.Location = new System.Drawing.Point(0x94, 0x43);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(0x37, 0x17);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(0xd1, 0x43);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(0x37, 0x17);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnApply;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(0x114, 0x65);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnApply);
            base.Controls.Add(this.grpCheckMesh);
            base.KeyPreview = true;
            base.Name = "CheckMesh";
            this.Text = "요소망 검사";
            base.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.grpCheckMesh.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
