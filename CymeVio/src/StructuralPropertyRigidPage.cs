/*
 * A WinForms page whose three check boxes edit the fixed DX, DZ and RY degrees of freedom of the
 * spring record kept in the parent form's CurSprnData. UpdateData either pushes a given record
 * into the parent and onto the boxes, or reads the boxes back into the parent's record and returns
 * it through the ref argument. Labels are refreshed through the language observer.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public class StructuralPropertyRigidPage : UserControl, ObserverLanguage
    {
        StructuralPropertyForm _parentForm;

        private System.ComponentModel.IContainer components;
        private GroupBox grpDOF;
        private CheckBox chkRY;
        private CheckBox chkDZ;
        private CheckBox chkDX;
        /// <summary>
        /// Every data method reads _parentForm, so data work needs the constructor that takes the
        /// parent.
        /// </summary>
        public StructuralPropertyRigidPage()
        {
            _parentForm = null;
            InitializeComponent();
            ApplyLanguage();
        }

        public StructuralPropertyRigidPage(StructuralPropertyForm parent)
        {
            _parentForm = parent;
            InitializeComponent();
            ApplyLanguage();
        }

        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        private void ApplyLanguage()
        {
            this.grpDOF.SuspendLayout();
            this.SuspendLayout();
            // grpDOF
            this.grpDOF.Text = TM._LS("IDS_CMD_SPRO_MOBILITY");

            // chkRY
            this.chkRY.Text = TM._LS("IDS_CMD_SPRO_FIXED_RY");

            // chkDZ
            this.chkDZ.Text = TM._LS("IDS_CMD_SPRO_FIXED_DZ");

            // chkDX
            this.chkDX.Text = TM._LS("IDS_CMD_SPRO_FIXED_DX");

            this.grpDOF.ResumeLayout(false);
            this.grpDOF.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Data Set
        /// <summary>
        /// When isGet is false, sprn is stored in the parent and shown. When it is true, the box
        /// states are copied into the parent's record, which is then handed back in sprn.
        /// </summary>
        internal void UpdateData(ref gdbAdapter.T_SPRO_SPRN_CS sprn, bool isGet)
        {
            if (!isGet)
            {
                _parentForm.CurSprnData = sprn;
                Data2Dlg();
                return;
            }
            this.Dlg2Data();
            sprn = _parentForm.CurSprnData;
        }

        /// <summary>
        /// A checked box stores 1 and an unchecked box stores 0; the result is always true.
        /// </summary>
        public bool Dlg2Data()
        {
            _parentForm.CurSprnData.dKX = chkDX.Checked ? 1 : 0;
            _parentForm.CurSprnData.dKZ = chkDZ.Checked ? 1 : 0;
            _parentForm.CurSprnData.dKRY = chkRY.Checked ? 1 : 0;
            return true;
        }

        public void Data2Dlg()
        {
            // Any nonzero value, such as 2 or -1, shows as checked, and Dlg2Data would then write
            // it back as 1.
            chkDX.Checked = _parentForm.CurSprnData.dKX != 0;
            chkDZ.Checked = _parentForm.CurSprnData.dKZ != 0;
            chkRY.Checked = _parentForm.CurSprnData.dKRY != 0;
        }
        #endregion

        #region Event
        /// <summary>
        /// Fills the boxes from the parent's current record when the control loads.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            Data2Dlg();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpDOF = new System.Windows.Forms.GroupBox();
            this.chkRY = new System.Windows.Forms.CheckBox();
            this.chkDZ = new System.Windows.Forms.CheckBox();
            this.chkDX = new System.Windows.Forms.CheckBox();
            this.grpDOF.SuspendLayout();
            this.SuspendLayout();
            // grpDOF
            this.grpDOF.Controls.Add(this.chkRY);
            this.grpDOF.Controls.Add(this.chkDZ);
            this.grpDOF.Controls.Add(this.chkDX);
            this.grpDOF.Location = new System.Drawing.Point(1, 4);
            this.grpDOF.Name = "grpDOF";
            this.grpDOF.Size = new System.Drawing.Size(348, 91);
            this.grpDOF.TabIndex = 0;
            this.grpDOF.TabStop = false;
            this.grpDOF.Text = "자유도";
            // chkRY
            this.chkRY.AutoSize = true;
            this.chkRY.Location = new System.Drawing.Point(11, 65);
            this.chkRY.Name = "chkRY";
            this.chkRY.Size = new System.Drawing.Size(68, 16);
            this.chkRY.TabIndex = 2;
            this.chkRY.Text = "RY 고정";
            this.chkRY.UseVisualStyleBackColor = true;
            // chkDZ
            this.chkDZ.AutoSize = true;
            this.chkDZ.Location = new System.Drawing.Point(11, 43);
            this.chkDZ.Name = "chkDZ";
            this.chkDZ.Size = new System.Drawing.Size(68, 16);
            this.chkDZ.TabIndex = 1;
            this.chkDZ.Text = "DZ 고정";
            this.chkDZ.UseVisualStyleBackColor = true;
            // chkDX
            this.chkDX.AutoSize = true;
            this.chkDX.Location = new System.Drawing.Point(11, 21);
            this.chkDX.Name = "chkDX";
            this.chkDX.Size = new System.Drawing.Size(68, 16);
            this.chkDX.TabIndex = 0;
            this.chkDX.Text = "DX 고정";
            this.chkDX.UseVisualStyleBackColor = true;
            // StructuralPropertyRigidPage
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpDOF);
            this.Name = "StructuralPropertyRigidPage";
            this.Size = new System.Drawing.Size(350, 433);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpDOF.ResumeLayout(false);
            this.grpDOF.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
