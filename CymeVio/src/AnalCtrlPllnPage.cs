/*
 * A settings page that edits two fields of a pile analysis-control record: the element divide
 * count and a design-code choice. The constructor stores the base and pile records, builds the
 * controls, then fills captions and combo items. When the page loads, it marks the base record's
 * type as PLLN and copies the pile record's values into the controls. The owner calls the public
 * Dlg2Data to write the control values back into the pile record.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Settings page that edits a pile analysis-control record (PLLN) and also writes to the shared
    /// base record (ACTL).
    /// </summary>
    public class AnalCtrlPllnPage : UserControl
    {
        /// <summary>
        /// OnLoadForm sets nActlType on this record, so loading the page changes it even if nothing
        /// is saved.
        /// </summary>
        public gdbAdapter.T_ACTL_BASE_CS ACTL
        {
            get { return _actl; } set { _actl = value; }
        }

        /// <summary>
        /// Data2Dlg reads from this record and Dlg2Data writes to it.
        /// </summary>
        public gdbAdapter.T_ACTL_PLPY_CS PLLN
        {
            get { return _data; } set { _data = value; }
        }

        /// <summary>
        /// Neither record is checked here, but OnLoadForm and Dlg2Data both dereference them.
        /// </summary>
        public AnalCtrlPllnPage(gdbAdapter.T_ACTL_BASE_CS actl, gdbAdapter.T_ACTL_PLPY_CS data)
        {
            ACTL = actl;
            PLLN = data;

            // ApplyLanguage must run after InitializeComponent because it fills the controls
            // created there.
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Can be called again after construction, because it rebuilds the combo list rather than
        /// appending to it.
        /// </summary>
        public void ApplyLanguage()
        {
            grpOption.Text = TM._LS("IDS_CMD_ANALCTRL_ANAL_OPTION");
            lblDgnCode.Text = TM._LS("IDS_CMD_ANALCTRL_DGN_CODE");
            lblDivideNum.Text = TM._LS("IDS_CMD_ANALCTRL_DIVIDE_NUM");

            // Clearing first keeps a repeated call from listing each code twice. The keys 0, 1 and
            // 2 are the values stored in nDgnCode.
            cmbDgnCode.ResetItem();
            cmbDgnCode.AddItem(0, TM._LS("IDS_CMD_ANALCTRL_DGN_CODE_NONE"));
            cmbDgnCode.AddItem(1, TM._LS("IDS_CMD_ANALCTRL_DGN_CODE_2001"));
            cmbDgnCode.AddItem(2, TM._LS("IDS_CMD_ANALCTRL_DGN_CODE_2008"));
        }

        private void Data2Dlg()
        {
            // The int count is widened to double for the editor, and Dlg2Data narrows it back.
            edtDivideNum.SetValue((double)PLLN.nNumDivide);
            // The stored code picks an item by the keys added in ApplyLanguage, so a stored 2
            // selects the third item.
            cmbDgnCode.SetCurrentSelByKey((uint)PLLN.nDgnCode);
        }

        /// <summary>
        /// No range check is made, and true is returned on every path. For example, an entry of 3.7
        /// is stored as 3.
        /// </summary>
        public bool Dlg2Data()
        {
            // The editor value is cast to int, so any fraction is dropped.
            PLLN.nNumDivide = (int)edtDivideNum.GetValue();
            // The selected key (0, 1 or 2) is stored unchanged as the design code.
            PLLN.nDgnCode = (int)cmbDgnCode.GetCurSelKey();

            return true;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            ACTL.nActlType = (uint)gdbAdapter.D_ACTL_TYPE._PLLN;
            // Controls are filled on Load rather than in the constructor, after the editor's unit
            // type is set to none.
            edtDivideNum.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            Data2Dlg();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.cmbDgnCode = new MLib.MComboBoxStrNData(this.components);
            this.lblDgnCode = new System.Windows.Forms.Label();
            this.lblDivideNum = new System.Windows.Forms.Label();
            this.edtDivideNum = new GTS2D_adp.UnitText(this.components);
            this.grpOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.cmbDgnCode);
            this.grpOption.Controls.Add(this.lblDgnCode);
            this.grpOption.Controls.Add(this.lblDivideNum);
            this.grpOption.Controls.Add(this.edtDivideNum);
            this.grpOption.Location = new System.Drawing.Point(13, 12);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(355, 89);
            this.grpOption.TabIndex = 0;
            this.grpOption.TabStop = false;
            this.grpOption.Text = "해석 제어";
            // 
            // cmbDgnCode
            // 
            this.cmbDgnCode.DisplayMember = "strValue";
            this.cmbDgnCode.DropDownHeight = 200;
            this.cmbDgnCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDgnCode.FormattingEnabled = true;
            this.cmbDgnCode.IntegralHeight = false;
            this.cmbDgnCode.IsMeasuring = true;
            this.cmbDgnCode.Location = new System.Drawing.Point(202, 52);
            this.cmbDgnCode.Name = "cmbDgnCode";
            this.cmbDgnCode.Size = new System.Drawing.Size(147, 20);
            this.cmbDgnCode.TabIndex = 3;
            this.cmbDgnCode.ValueMember = "Key";
            // 
            // lblDgnCode
            // 
            this.lblDgnCode.AutoSize = true;
            this.lblDgnCode.Location = new System.Drawing.Point(8, 55);
            this.lblDgnCode.Name = "lblDgnCode";
            this.lblDgnCode.Size = new System.Drawing.Size(185, 12);
            this.lblDgnCode.TabIndex = 2;
            this.lblDgnCode.Text = "축방향 스프링 보정계수 적용방법";
            // 
            // lblDivideNum
            // 
            this.lblDivideNum.AutoSize = true;
            this.lblDivideNum.Location = new System.Drawing.Point(8, 26);
            this.lblDivideNum.Name = "lblDivideNum";
            this.lblDivideNum.Size = new System.Drawing.Size(109, 12);
            this.lblDivideNum.TabIndex = 0;
            this.lblDivideNum.Text = "말뚝요소 분할 개수";
            // 
            // edtDivideNum
            // 
            this.edtDivideNum.Location = new System.Drawing.Point(202, 21);
            this.edtDivideNum.Name = "edtDivideNum";
            this.edtDivideNum.Size = new System.Drawing.Size(147, 21);
            this.edtDivideNum.TabIndex = 1;
            this.edtDivideNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDivideNum.TransValue = false;
            this.edtDivideNum.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtDivideNum.UnitValue = 0;
            this.edtDivideNum.valueTypeDouble = false;
            // 
            // AnalCtrlPllnPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpOption);
            this.Name = "AnalCtrlPllnPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The combo and the unit editor were created with this container, so disposing it
            // releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox grpOption;

        private System.Windows.Forms.Label lblDivideNum;

        private GTS2D_adp.UnitText edtDivideNum;

        private MLib.MComboBoxStrNData cmbDgnCode;

        private System.Windows.Forms.Label lblDgnCode;

        private gdbAdapter.T_ACTL_BASE_CS _actl;

        private gdbAdapter.T_ACTL_PLPY_CS _data;
    }
}
