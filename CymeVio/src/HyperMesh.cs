/*
 * A dialog that collects meshing options and hands them to the current document's mesh adapter: a
 * refinement level, high-order elements, triangle elements and separate mesh set registration per
 * region. Loading the form and pressing reset both restore the defaults through InitCtrls. OK runs
 * DoHyperMesh and closes with DialogResult.OK only when it returns true. Cancel closes with
 * DialogResult.Cancel, and help requests go to the main form while a database is connected.
 */
using GTS2D_adp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CymeVio
{
    public class HyperMesh : SFormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkHighOrder;
        private System.Windows.Forms.CheckBox chkRegister;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rdoVeryFineMesh;
        private System.Windows.Forms.RadioButton rdoFineMesh;
        private System.Windows.Forms.RadioButton rdoCoarseMesh;
        private System.Windows.Forms.GroupBox grpRefinement;
        private System.Windows.Forms.CheckBox chkTriangle;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.chkHighOrder = new System.Windows.Forms.CheckBox();
            this.chkRegister = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.rdoVeryFineMesh = new System.Windows.Forms.RadioButton();
            this.rdoFineMesh = new System.Windows.Forms.RadioButton();
            this.rdoCoarseMesh = new System.Windows.Forms.RadioButton();
            this.grpRefinement = new System.Windows.Forms.GroupBox();
            this.chkTriangle = new System.Windows.Forms.CheckBox();
            this.grpRefinement.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkHighOrder
            // 
            this.chkHighOrder.Location = new System.Drawing.Point(13, 120);
            this.chkHighOrder.Name = "chkHighOrder";
            this.chkHighOrder.Size = new System.Drawing.Size(218, 21);
            this.chkHighOrder.TabIndex = 1;
            this.chkHighOrder.Text = "고차요소 생성";
            this.chkHighOrder.UseVisualStyleBackColor = true;
            // 
            // chkRegister
            // 
            this.chkRegister.Checked = true;
            this.chkRegister.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRegister.Location = new System.Drawing.Point(13, 171);
            this.chkRegister.Name = "chkRegister";
            this.chkRegister.Size = new System.Drawing.Size(217, 21);
            this.chkRegister.TabIndex = 2;
            this.chkRegister.Text = "각 영역별 요소망세트 별도 등록";
            this.chkRegister.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(13, 198);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(114, 198);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(55, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "확인";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(175, 198);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rdoVeryFineMesh
            // 
            this.rdoVeryFineMesh.Location = new System.Drawing.Point(6, 20);
            this.rdoVeryFineMesh.Name = "rdoVeryFineMesh";
            this.rdoVeryFineMesh.Size = new System.Drawing.Size(124, 21);
            this.rdoVeryFineMesh.TabIndex = 0;
            this.rdoVeryFineMesh.Text = "매우 조밀한 요소망";
            this.rdoVeryFineMesh.UseVisualStyleBackColor = true;
            // 
            // rdoFineMesh
            // 
            this.rdoFineMesh.Checked = true;
            this.rdoFineMesh.Location = new System.Drawing.Point(6, 47);
            this.rdoFineMesh.Name = "rdoFineMesh";
            this.rdoFineMesh.Size = new System.Drawing.Size(124, 21);
            this.rdoFineMesh.TabIndex = 1;
            this.rdoFineMesh.TabStop = true;
            this.rdoFineMesh.Text = "조밀한 요소망";
            this.rdoFineMesh.UseVisualStyleBackColor = true;
            // 
            // rdoCoarseMesh
            // 
            this.rdoCoarseMesh.Location = new System.Drawing.Point(6, 74);
            this.rdoCoarseMesh.Name = "rdoCoarseMesh";
            this.rdoCoarseMesh.Size = new System.Drawing.Size(124, 21);
            this.rdoCoarseMesh.TabIndex = 2;
            this.rdoCoarseMesh.Text = "듬성한 요소망";
            this.rdoCoarseMesh.UseVisualStyleBackColor = true;
            // 
            // grpRefinement
            // 
            this.grpRefinement.Controls.Add(this.rdoVeryFineMesh);
            this.grpRefinement.Controls.Add(this.rdoCoarseMesh);
            this.grpRefinement.Controls.Add(this.rdoFineMesh);
            this.grpRefinement.Location = new System.Drawing.Point(13, 13);
            this.grpRefinement.Name = "grpRefinement";
            this.grpRefinement.Size = new System.Drawing.Size(217, 101);
            this.grpRefinement.TabIndex = 0;
            this.grpRefinement.TabStop = false;
            this.grpRefinement.Text = "조밀도";
            // 
            // chkTriangle
            // 
            this.chkTriangle.Location = new System.Drawing.Point(13, 145);
            this.chkTriangle.Name = "chkTriangle";
            this.chkTriangle.Size = new System.Drawing.Size(217, 21);
            this.chkTriangle.TabIndex = 2;
            this.chkTriangle.Text = "삼각형 요소 생성";
            this.chkTriangle.UseVisualStyleBackColor = true;
            // 
            // HyperMesh
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(242, 232);
            this.Controls.Add(this.grpRefinement);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.chkTriangle);
            this.Controls.Add(this.chkRegister);
            this.Controls.Add(this.chkHighOrder);
            this.Name = "HyperMesh";
            this.Text = "Smart Mesh";
            this.Load += new System.EventHandler(this.HyperMesh_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpRefinement.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public HyperMesh()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because before it the control fields are still
            // null; it replaces the designer's fixed captions with localized strings.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            this.chkHighOrder.Text = TM._LS("IDS_CMD_SMMESH_HIGH_ORDER");
            this.chkRegister.Text = TM._LS("IDS_CMD_SMMESH_REGISTER");
            this.btnOk.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CANCEL");
            this.rdoVeryFineMesh.Text = TM._LS("IDS_CMD_SMMESH_VERY_FINE_MESH");
            this.rdoFineMesh.Text = TM._LS("IDS_CMD_SMMESH_FINE_MESH");
            this.rdoCoarseMesh.Text = TM._LS("IDS_CMD_SMMESH_COARSE_MESH");
            this.grpRefinement.Text = TM._LS("IDS_CMD_SMMESH_REFINEMENT");
            this.chkTriangle.Text = TM._LS("IDS_CMD_SMMESH_TRIANGLE");
            this.Text = TM._LS("IDS_CMD_SMMESH");
        }

        public override void InitCtrls()
        {
            // Defaults: fine mesh selected and per-region registration checked, with the other
            // radio buttons and both other checkboxes cleared.
            rdoVeryFineMesh.Checked = rdoCoarseMesh.Checked = chkHighOrder.Checked = chkTriangle.Checked = false;
            chkRegister.Checked = rdoFineMesh.Checked = true;
        }

        public bool DoHyperMesh()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            // With no database connection nothing is meshed and false is returned, so btnOk_Click
            // leaves the dialog open.
            if (!dba.isConnectDB())
                return false;
            // Refinement code: 0 for very fine, which is also the result if no radio button is
            // checked, 1 for fine and 2 for coarse; for example, selecting coarse passes 2.
            Int32 iRefinement = 0;
            if (this.rdoFineMesh.Checked)
                iRefinement = 1;
            else if (this.rdoCoarseMesh.Checked)
                iRefinement = 2;
            // Argument order is high-order flag, refinement code, registration flag, triangle
            // flag.
            return dba.meshAdapter.HyperMesh(this.chkHighOrder.Checked, iRefinement, this.chkRegister.Checked, this.chkTriangle.Checked);
        }

        private void Reset()
        {
            InitCtrls();
        }

        private void HyperMesh_Load(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {

        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open and DialogResult is not changed.
            if (DoHyperMesh())
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            // The help request is dropped when there is no connection or no main form.
            if(dba.isConnectDB())
            {
                FormMainBase fmb = dba.CtrlManager.FormMain;
                if(fmb != null)
                    fmb.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
