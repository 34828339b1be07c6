/*
 * Shows and saves one boundary set's pseudo free-ground option for its repeating boundary: whether
 * the zone is used and its width as a multiple of the model width. The caller sets SelKey before
 * showing the form. On Load the width box gets a unitless type, the set combo is filled and
 * selected by that key, and the stored values are read through the document's boundary adapter. OK
 * writes them back with ModifyRpbd and closes only when that succeeds, while Cancel closes without
 * writing.
 */
using GTS2D_adp;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MLib;
namespace CymeVio
{
    /// <summary>
    /// Dialog that edits the free-field settings of the repeating boundary in one boundary set.
    /// </summary>
    public class EditRepeatBoundary : SFormBase
    {

        /// <summary>
        /// Key of the boundary set to edit, read by Data2Dlg to choose the combo entry.
        /// </summary>
        private uint _selKey;

        public uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }

        public EditRepeatBoundary()
        {
            InitializeComponent();

            // InitializeComponent must run first, because InitHandler and ApplyLanguage both use
            // the controls it creates.
            InitHandler();

            ApplyLanguage();
        }

        ~EditRepeatBoundary()
        {
            FreeHandler();
        }

        /// <summary>
        /// Sets the title, label, check box and button texts through TM._LS, passing each a Korean
        /// text and a string ID.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.Text = TM._LS("반복경계 편집", "IDS_SWX_REPEAT_BOUNDARY");
            this.lblBndrSet.Text = TM._LS("경계세트", "IDS_BOUNDARY_SET");
            this.chkCheckFreeGround.Text = TM._LS("의사 자유지반 고려", "IDS_SWX_CHECK_FREE_GROUND");
            this.lblFGWidth.Text = TM._LS("자유지반부 폭", "IDS_SWX_FREE_GROUND_WIDTH");
            this.lblFGWidthAppendix.Text = TM._LS("(모델 폭 대비)", "IDS_SWX_MODEL_WIDTH");
            this.lblDia.Text = TM._LS("배", "IDS_SWX_DIA");
            this.btnOK.Text = TM._LS("확인", "IDS_OK");
            this.btnCancel.Text = TM._LS("취소", "IDS_CANCEL");
        }

        public override void InitCtrls()
        {
            // The width is a ratio to the model width, so the box uses the _NONE unit type, the
            // same as its designer setting.
            this.unitTxtDia.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
        }

        public override void Data2Dlg()
        {
            // The combo is disabled in the designer, so the set selected here is the one that gets
            // saved; SelKey must be set before the form loads.
            this.cmbBndrSet.SetCurrentSelByKey(this._selKey);

            DBAdapter dba = DBAdapter.GetDocPoint();
            bool bUse = false;
            double dValue = 0;
            // Both values start as false and 0, so if the lookup leaves them untouched the box is
            // unchecked and the width shows 0.
            dba.bndrAdapter.GetFGValueByBsetRpbd(this.cmbBndrSet.GetCurSelKey(), ref bUse, ref dValue);

            chkCheckFreeGround.Checked = bUse;
            // The width box follows the check box here and in the click handler; it is disabled,
            // not cleared, so a width stays stored when the zone is off.
            unitTxtDia.Enabled = bUse;
            unitTxtDia.SetValue(dValue);
        }

        public override bool Dlg2Data()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            // The width is a unitless multiple of the model width, so 2 means a zone twice the
            // model width.
            if (dba.bndrAdapter.ModifyRpbd(cmbBndrSet.GetCurSelKey(), chkCheckFreeGround.Checked, unitTxtDia.GetValue()))
            {
                // The selection is cleared only after a successful save; on failure it stays so
                // the user can retry.
                dba.SelectControl.DeselectAll(this);
                return true;
            }

            // Returning false keeps the dialog open, because the OK handler closes only on
            // success.
            return false;
        }

        private void InitHandler()
        {
            // OnLoadForm runs when the form is first shown, and that is when the stored values are
            // loaded.
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.chkCheckFreeGround.Click += new System.EventHandler(this.chkCheckFreeGround_Click);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        }

        private void FreeHandler()
        {
            // Removing a newly created delegate works because delegate equality compares target
            // and method.
            this.Load -= new System.EventHandler(this.OnLoadForm);
            this.chkCheckFreeGround.Click -= new System.EventHandler(this.chkCheckFreeGround_Click);
            this.btnOK.Click -= new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click -= new System.EventHandler(this.btnCancel_Click);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();

            // The combo is filled before Data2Dlg so that SetCurrentSelByKey can find the key.
            this.cmbBndrSet.Initialize();
            Data2Dlg();
        }

        private void chkCheckFreeGround_Click(object sender, EventArgs e)
        {
            // Click is raised after the box toggles, so Checked already holds the new state here.
            unitTxtDia.Enabled = chkCheckFreeGround.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // Setting DialogResult before Close lets a caller using ShowDialog see OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer already gives btnCancel a Cancel result; this handler sets the same
            // value and closes the form explicitly.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Help goes to the main form only when the document is connected to a database and a main
        /// form exists; otherwise this handler does nothing with the request.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if(dba.isConnectDB())
            {
                FormMainBase form = dba.CtrlManager.FormMain;
                if(form != null) form.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        
        /// <summary>
        /// Disposes the designer container, which was passed to the combo box and unit text box
        /// constructors.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and places the free-ground check box, width box and labels inside
        /// grpFreeGround, with the check box on the group's caption line.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.lblDia = new System.Windows.Forms.Label();
            this.unitTxtDia = new GTS2D_adp.UnitText(this.components);
            this.lblFGWidthAppendix = new System.Windows.Forms.Label();
            this.lblFGWidth = new System.Windows.Forms.Label();
            this.grpFreeGround = new System.Windows.Forms.GroupBox();
            this.chkCheckFreeGround = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpFreeGround.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(14, 11);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(80, 20);
            this.lblBndrSet.TabIndex = 13;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbBndrSet.Enabled = false;
            this.cmbBndrSet.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IsMeasuring = true;
            this.cmbBndrSet.ItemHeight = 12;
            this.cmbBndrSet.Location = new System.Drawing.Point(100, 12);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbBndrSet.Size = new System.Drawing.Size(179, 18);
            this.cmbBndrSet.TabIndex = 11;
            this.cmbBndrSet.ValueMember = "Key";
            // 
            // lblDia
            // 
            this.lblDia.AutoSize = true;
            this.lblDia.Location = new System.Drawing.Point(223, 30);
            this.lblDia.Name = "lblDia";
            this.lblDia.Size = new System.Drawing.Size(17, 12);
            this.lblDia.TabIndex = 4;
            this.lblDia.Text = "배";
            this.lblDia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // unitTxtDia
            // 
            this.unitTxtDia.Location = new System.Drawing.Point(150, 27);
            this.unitTxtDia.Name = "unitTxtDia";
            this.unitTxtDia.Size = new System.Drawing.Size(67, 21);
            this.unitTxtDia.TabIndex = 3;
            this.unitTxtDia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.unitTxtDia.TransValue = true;
            this.unitTxtDia.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.unitTxtDia.UnitValue = 0;
            this.unitTxtDia.valueTypeDouble = true;
            // 
            // lblFGWidthAppendix
            // 
            this.lblFGWidthAppendix.AutoSize = true;
            this.lblFGWidthAppendix.Location = new System.Drawing.Point(15, 50);
            this.lblFGWidthAppendix.Name = "lblFGWidthAppendix";
            this.lblFGWidthAppendix.Size = new System.Drawing.Size(83, 12);
            this.lblFGWidthAppendix.TabIndex = 2;
            this.lblFGWidthAppendix.Text = "(모델 폭 대비)";
            // 
            // lblFGWidth
            // 
            this.lblFGWidth.AutoSize = true;
            this.lblFGWidth.Location = new System.Drawing.Point(15, 30);
            this.lblFGWidth.Name = "lblFGWidth";
            this.lblFGWidth.Size = new System.Drawing.Size(81, 12);
            this.lblFGWidth.TabIndex = 1;
            this.lblFGWidth.Text = "자유지반부 폭";
            // 
            // grpFreeGround
            // 
            this.grpFreeGround.Controls.Add(this.lblDia);
            this.grpFreeGround.Controls.Add(this.unitTxtDia);
            this.grpFreeGround.Controls.Add(this.lblFGWidthAppendix);
            this.grpFreeGround.Controls.Add(this.lblFGWidth);
            this.grpFreeGround.Controls.Add(this.chkCheckFreeGround);
            this.grpFreeGround.Location = new System.Drawing.Point(16, 55);
            this.grpFreeGround.Name = "grpFreeGround";
            this.grpFreeGround.Size = new System.Drawing.Size(263, 79);
            this.grpFreeGround.TabIndex = 14;
            this.grpFreeGround.TabStop = false;
            // 
            // chkCheckFreeGround
            // 
            this.chkCheckFreeGround.AutoSize = true;
            this.chkCheckFreeGround.Location = new System.Drawing.Point(6, 0);
            this.chkCheckFreeGround.Name = "chkCheckFreeGround";
            this.chkCheckFreeGround.Size = new System.Drawing.Size(128, 16);
            this.chkCheckFreeGround.TabIndex = 0;
            this.chkCheckFreeGround.Text = "의사 자유지반 고려";
            this.chkCheckFreeGround.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(208, 147);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(131, 147);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // EditRepeatBoundary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 184);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpFreeGround);
            this.Controls.Add(this.lblBndrSet);
            this.Controls.Add(this.cmbBndrSet);
            this.Name = "EditRepeatBoundary";
            this.Text = "EditRepeatBoundary";
            this.grpFreeGround.ResumeLayout(false);
            this.grpFreeGround.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer container released in Dispose; it stays null until InitializeComponent runs.
        /// </summary>
        private IContainer components;
        private Label lblBndrSet;
        private BndrSetComboBox cmbBndrSet;
        private Label lblDia;
        private UnitText unitTxtDia;
        private Label lblFGWidthAppendix;
        private Label lblFGWidth;
        private GroupBox grpFreeGround;
        private CheckBox chkCheckFreeGround;
        private Button btnCancel;
        private Button btnOK;
    }
}
