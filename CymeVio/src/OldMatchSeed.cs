/*
 * A Windows Forms dialog that collects one source line and one or more target lines through two
 * selection buttons, then calls MatchSeed on the connected document's mesh adapter with those
 * keys. OK and Apply both go through Dlg2Data. OK closes the dialog on success, while Apply keeps
 * it open and clears both selections. Reset and form load both call InitCtrls.
 */
namespace CymeVio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GTS2D_adp;
    using CymeVio.Properties;

    public class OldMatchSeed : SFormBase
    {
        private Button btnApply;
        private Button btnClose;
        private Button btnOK;
        private Button btnPreview;
        private Button btnReset;
        private IContainer components;
        private GroupBox grpSourceCurve;
        private GroupBox grpTargetCurv;
        private SelectButton btnSelectSourceCurve;
        private SelectButton btnSelectTargetCurves;

        public OldMatchSeed()
        {
            this.InitializeComponent();
            this.ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
        }

        /// <summary>
        /// Returns false without calling MatchSeed when no database is connected, no source key is
        /// selected or the target list is empty. The third MatchSeed argument is always false here.
        /// After a successful match, the document's selection control is cleared for this form.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return false;
            }
            uint selectedKey;
            if (!this.btnSelectSourceCurve.GetSelectedKey(out selectedKey))
            {
                return false;
            }
            List<uint> selectedKeyList = this.btnSelectTargetCurves.GetSelectedKeyList();
            if (selectedKeyList.Count < 1)
            {
                return false;
            }
            if (docPoint.meshAdapter.MatchSeed(selectedKey, selectedKeyList, false))
            {
                docPoint.SelectControl.DeselectAll(this);
                return true;
            }
            return false;
        }

        private void Reset()
        {
            this.btnSelectSourceCurve.DeselectSelectedKeys();
            this.btnSelectTargetCurves.DeselectSelectedKeys();
            this.InitCtrls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The source button allows a single selection and the target button allows many, and both
        /// pick lines. Because AcceptButton is btnApply, pressing Enter runs Apply rather than OK.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OldMatchSeed));
            this.grpSourceCurve = new GroupBox();
            this.grpTargetCurv = new GroupBox();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.btnApply = new Button();
            this.btnReset = new Button();
            this.btnPreview = new Button();
            this.btnSelectTargetCurves = new SelectButton();
            this.btnSelectSourceCurve = new SelectButton();
            this.grpSourceCurve.SuspendLayout();
            this.grpTargetCurv.SuspendLayout();
            base.SuspendLayout();
            this.grpSourceCurve.Controls.Add(this.btnSelectSourceCurve);
            this.grpSourceCurve.Location = new Point(13, 13);
            this.grpSourceCurve.Name = "grpSourceCurve";
            this.grpSourceCurve.Size = new Size(0x10b, 50);
            this.grpSourceCurve.TabIndex = 0;
            this.grpSourceCurve.TabStop = false;
            this.grpSourceCurve.Text = "Source Curve";
            this.grpTargetCurv.Controls.Add(this.btnSelectTargetCurves);
            this.grpTargetCurv.Location = new Point(13, 70);
            this.grpTargetCurv.Name = "grpTargetCurv";
            this.grpTargetCurv.Size = new Size(0x10b, 50);
            this.grpTargetCurv.TabIndex = 1;
            this.grpTargetCurv.TabStop = false;
            this.grpTargetCurv.Text = "Target Curves";
            this.btnOK.Location = new Point(0x67, 0x81);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x37, 0x17);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(0xa4, 0x81);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x37, 0x17);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
            this.btnApply.Location = new Point(0xe1, 0x81);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(0x37, 0x17);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.btnReset.Image = Resources.reset_16;
            this.btnReset.Location = new Point(0x2c, 0x81);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(0x19, 0x17);
            this.btnReset.TabIndex = 3;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            this.btnPreview.Image = Resources.preview_16;
            this.btnPreview.Location = new Point(13, 0x81);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(0x19, 0x17);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            this.btnSelectTargetCurves.Appearance = Appearance.Button;
            this.btnSelectTargetCurves.Checked = true;
            this.btnSelectTargetCurves.GroupControl = null;
            this.btnSelectTargetCurves.GroupMode = true;
            this.btnSelectTargetCurves.Image = (Image)resources.GetObject("btnSelectTargetCurves.Image");
            this.btnSelectTargetCurves.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectTargetCurves.InActiveForm = true;
            this.btnSelectTargetCurves.Location = new Point(6, 20);
            this.btnSelectTargetCurves.MultiSelectionMode = true;
            this.btnSelectTargetCurves.Name = "btnSelectTargetCurves";
            this.btnSelectTargetCurves.OrgText = "대상 선 선택";
            this.btnSelectTargetCurves.SelectMode = true;
            this.btnSelectTargetCurves.SelectType = SelectType.Line;
            this.btnSelectTargetCurves.Size = new Size(0xff, 0x17);
            this.btnSelectTargetCurves.TabIndex = 0;
            this.btnSelectTargetCurves.TabStop = true;
            this.btnSelectTargetCurves.Text = "대상 선 선택";
            this.btnSelectTargetCurves.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSelectTargetCurves.UseVisualStyleBackColor = true;
            this.btnSelectSourceCurve.Appearance = Appearance.Button;
            this.btnSelectSourceCurve.Checked = true;
            this.btnSelectSourceCurve.GroupControl = null;
            this.btnSelectSourceCurve.GroupMode = true;
            this.btnSelectSourceCurve.Image = (Image)resources.GetObject("btnSelectSourceCurve.Image");
            this.btnSelectSourceCurve.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectSourceCurve.InActiveForm = true;
            this.btnSelectSourceCurve.Location = new Point(6, 20);
            this.btnSelectSourceCurve.MultiSelectionMode = false;
            this.btnSelectSourceCurve.Name = "btnSelectSourceCurve";
            this.btnSelectSourceCurve.OrgText = "원본 선 선택";
            this.btnSelectSourceCurve.SelectMode = true;
            this.btnSelectSourceCurve.SelectType = SelectType.Line;
            this.btnSelectSourceCurve.Size = new Size(0xff, 0x17);
            this.btnSelectSourceCurve.TabIndex = 0;
            this.btnSelectSourceCurve.TabStop = true;
            this.btnSelectSourceCurve.Text = "원본 선 선택";
            this.btnSelectSourceCurve.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSelectSourceCurve.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btnApply;
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x124, 0xa2);
            base.Controls.Add(this.btnApply);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnReset);
            base.Controls.Add(this.btnPreview);
            base.Controls.Add(this.grpTargetCurv);
            base.Controls.Add(this.grpSourceCurve);
            base.Name = "OldMatchSeed";
            this.Text = "Match Seed";
            base.Load += new EventHandler(this.OnLoadForm);
            this.grpSourceCurve.ResumeLayout(false);
            this.grpTargetCurv.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The body is empty, so Reset and form load only clear the two buttons' selections.
        /// </summary>
        public override void InitCtrls()
        {
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Reset();
        }

        /// <summary>
        /// If Dlg2Data fails, the dialog stays open and the current selections are kept.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.Dlg2Data())
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// After a successful apply, both buttons' keys are deselected, so the next Apply needs
        /// fresh selections.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.Dlg2Data())
            {
                this.btnSelectSourceCurve.DeselectSelectedKeys();
                this.btnSelectTargetCurves.DeselectSelectedKeys();
            }
        }
    }
}
