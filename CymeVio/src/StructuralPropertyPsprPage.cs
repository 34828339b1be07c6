/*
 * A WinForms page for editing a spring record held in the parent form's CurSprnData, with three
 * stiffness values (Kx, Kz, KRy) and three optional damping values (Cx, Cz, CRy) plus a damping
 * flag. Dlg2Data copies the text boxes and check box into that shared record, Data2Dlg copies the
 * record back out, and UpdateData picks one direction for the caller. On Load, each box and unit
 * label is given its unit type before the record is displayed. The damping check box enables or
 * disables the damping rows. The group and check box captions are reset through TM._LS at
 * construction and on every language callback.
 */
namespace CymeVio
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using gdbAdapter;
    using GTS2D_adp;

    public class StructuralPropertyPsprPage : System.Windows.Forms.UserControl, ObserverLanguage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpStiffness;
        private System.Windows.Forms.GroupBox grpDamping;
        private System.Windows.Forms.CheckBox chkDamping;
        private System.Windows.Forms.Label lblKRY;
        private System.Windows.Forms.Label lblKZ;
        private System.Windows.Forms.Label lblKX;
        private System.Windows.Forms.Label lblCRY;
        private System.Windows.Forms.Label lblCZ;
        private System.Windows.Forms.Label lblCX;
        private GTS2D_adp.UnitLable untCRY;
        private GTS2D_adp.UnitLable untCZ;
        private GTS2D_adp.UnitLable untCX;
        private GTS2D_adp.UnitLable untKRY;
        private GTS2D_adp.UnitLable untKZ;
        private GTS2D_adp.UnitLable untKX;
        private GTS2D_adp.UnitText txtKRY;
        private GTS2D_adp.UnitText txtKZ;
        private GTS2D_adp.UnitText txtKX;
        private GTS2D_adp.UnitText txtCRY;
        private GTS2D_adp.UnitText txtCZ;
        private GTS2D_adp.UnitText txtCX;
        /// <summary>
        /// The owner whose CurSprnData every transfer method reads and writes; it must be non-null
        /// before Load fires or UpdateData runs, so the parameterless constructor leaves the page
        /// usable only where those paths never execute.
        /// </summary>
        private StructuralPropertyForm _parentForm = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the explicit Dispose path, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpStiffness = new System.Windows.Forms.GroupBox();
            this.txtKRY = new GTS2D_adp.UnitText(this.components);
            this.txtKZ = new GTS2D_adp.UnitText(this.components);
            this.txtKX = new GTS2D_adp.UnitText(this.components);
            this.untCRY = new GTS2D_adp.UnitLable(this.components);
            this.untCZ = new GTS2D_adp.UnitLable(this.components);
            this.untCX = new GTS2D_adp.UnitLable(this.components);
            this.untKRY = new GTS2D_adp.UnitLable(this.components);
            this.untKZ = new GTS2D_adp.UnitLable(this.components);
            this.untKX = new GTS2D_adp.UnitLable(this.components);
            this.lblCRY = new System.Windows.Forms.Label();
            this.lblCZ = new System.Windows.Forms.Label();
            this.lblCX = new System.Windows.Forms.Label();
            this.grpDamping = new System.Windows.Forms.GroupBox();
            this.txtCRY = new GTS2D_adp.UnitText(this.components);
            this.txtCZ = new GTS2D_adp.UnitText(this.components);
            this.txtCX = new GTS2D_adp.UnitText(this.components);
            this.chkDamping = new System.Windows.Forms.CheckBox();
            this.lblKRY = new System.Windows.Forms.Label();
            this.lblKZ = new System.Windows.Forms.Label();
            this.lblKX = new System.Windows.Forms.Label();
            this.grpStiffness.SuspendLayout();
            this.grpDamping.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStiffness
            // 
            this.grpStiffness.Controls.Add(this.txtKRY);
            this.grpStiffness.Controls.Add(this.txtKZ);
            this.grpStiffness.Controls.Add(this.txtKX);
            this.grpStiffness.Controls.Add(this.untCRY);
            this.grpStiffness.Controls.Add(this.untCZ);
            this.grpStiffness.Controls.Add(this.untCX);
            this.grpStiffness.Controls.Add(this.untKRY);
            this.grpStiffness.Controls.Add(this.untKZ);
            this.grpStiffness.Controls.Add(this.untKX);
            this.grpStiffness.Controls.Add(this.lblCRY);
            this.grpStiffness.Controls.Add(this.lblCZ);
            this.grpStiffness.Controls.Add(this.lblCX);
            this.grpStiffness.Controls.Add(this.grpDamping);
            this.grpStiffness.Controls.Add(this.lblKRY);
            this.grpStiffness.Controls.Add(this.lblKZ);
            this.grpStiffness.Controls.Add(this.lblKX);
            this.grpStiffness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpStiffness.Location = new System.Drawing.Point(0, 0);
            this.grpStiffness.Name = "grpStiffness";
            this.grpStiffness.Size = new System.Drawing.Size(350, 433);
            this.grpStiffness.TabIndex = 0;
            this.grpStiffness.TabStop = false;
            this.grpStiffness.Text = "강성";
            // 
            // txtKRY
            // 
            this.txtKRY.Location = new System.Drawing.Point(143, 78);
            this.txtKRY.Name = "txtKRY";
            this.txtKRY.Size = new System.Drawing.Size(83, 21);
            this.txtKRY.TabIndex = 21;
            this.txtKRY.Text = "0";
            this.txtKRY.TextAlign = HorizontalAlignment.Right;
            this.txtKRY.TransValue = true;
            this.txtKRY.UnitType = 0;
            this.txtKRY.UnitValue = 0;
            this.txtKRY.valueTypeDouble = true;
            // 
            // txtKZ
            // 
            this.txtKZ.Location = new System.Drawing.Point(143, 51);
            this.txtKZ.Name = "txtKZ";
            this.txtKZ.Size = new System.Drawing.Size(83, 21);
            this.txtKZ.TabIndex = 20;
            this.txtKZ.Text = "0";
            this.txtKZ.TextAlign = HorizontalAlignment.Right;
            this.txtKZ.TransValue = true;
            this.txtKZ.UnitType = 0;
            this.txtKZ.UnitValue = 0;
            this.txtKZ.valueTypeDouble = true;
            // 
            // txtKX
            // 
            this.txtKX.Location = new System.Drawing.Point(143, 24);
            this.txtKX.Name = "txtKX";
            this.txtKX.Size = new System.Drawing.Size(83, 21);
            this.txtKX.TabIndex = 19;
            this.txtKX.Text = "0";
            this.txtKX.TextAlign = HorizontalAlignment.Right;
            this.txtKX.TransValue = true;
            this.txtKX.UnitType = 0;
            this.txtKX.UnitValue = 0;
            this.txtKX.valueTypeDouble = true;
            // 
            // untCRY
            // 
            this.untCRY.AutoSize = true;
            this.untCRY.Location = new System.Drawing.Point(232, 191);
            this.untCRY.Name = "untCRY";
            this.untCRY.Size = new System.Drawing.Size(90, 12);
            this.untCRY.TabIndex = 18;
            this.untCRY.Text = "tonf.mm.sec/R";
            this.untCRY.UnitType = 0;
            // 
            // untCZ
            // 
            this.untCZ.AutoSize = true;
            this.untCZ.Location = new System.Drawing.Point(232, 164);
            this.untCZ.Name = "untCZ";
            this.untCZ.Size = new System.Drawing.Size(78, 12);
            this.untCZ.TabIndex = 17;
            this.untCZ.Text = "tonf.sec/mm";
            this.untCZ.UnitType = 0;
            // 
            // untCX
            // 
            this.untCX.AutoSize = true;
            this.untCX.Location = new System.Drawing.Point(232, 136);
            this.untCX.Name = "untCX";
            this.untCX.Size = new System.Drawing.Size(78, 12);
            this.untCX.TabIndex = 16;
            this.untCX.Text = "tonf.sec/mm";
            this.untCX.UnitType = 0;
            // 
            // untKRY
            // 
            this.untKRY.AutoSize = true;
            this.untKRY.Location = new System.Drawing.Point(232, 81);
            this.untKRY.Name = "untKRY";
            this.untKRY.Size = new System.Drawing.Size(65, 12);
            this.untKRY.TabIndex = 15;
            this.untKRY.Text = "tonf.mm/R";
            this.untKRY.UnitType = 0;
            // 
            // untKZ
            // 
            this.untKZ.AutoSize = true;
            this.untKZ.Location = new System.Drawing.Point(232, 54);
            this.untKZ.Name = "untKZ";
            this.untKZ.Size = new System.Drawing.Size(53, 12);
            this.untKZ.TabIndex = 14;
            this.untKZ.Text = "tonf/mm";
            this.untKZ.UnitType = 0;
            // 
            // untKX
            // 
            this.untKX.AutoSize = true;
            this.untKX.Location = new System.Drawing.Point(232, 26);
            this.untKX.Name = "untKX";
            this.untKX.Size = new System.Drawing.Size(53, 12);
            this.untKX.TabIndex = 13;
            this.untKX.Text = "tonf/mm";
            this.untKX.UnitType = 0;
            // 
            // lblCRY
            // 
            this.lblCRY.AutoSize = true;
            this.lblCRY.Location = new System.Drawing.Point(28, 192);
            this.lblCRY.Name = "lblCRY";
            this.lblCRY.Size = new System.Drawing.Size(29, 12);
            this.lblCRY.TabIndex = 12;
            this.lblCRY.Text = "CRy";
            // 
            // lblCZ
            // 
            this.lblCZ.AutoSize = true;
            this.lblCZ.Location = new System.Drawing.Point(28, 164);
            this.lblCZ.Name = "lblCZ";
            this.lblCZ.Size = new System.Drawing.Size(21, 12);
            this.lblCZ.TabIndex = 11;
            this.lblCZ.Text = "Cz";
            // 
            // lblCX
            // 
            this.lblCX.AutoSize = true;
            this.lblCX.Location = new System.Drawing.Point(28, 136);
            this.lblCX.Name = "lblCX";
            this.lblCX.Size = new System.Drawing.Size(21, 12);
            this.lblCX.TabIndex = 10;
            this.lblCX.Text = "Cx";
            // 
            // grpDamping
            // 
            this.grpDamping.Controls.Add(this.txtCRY);
            this.grpDamping.Controls.Add(this.txtCZ);
            this.grpDamping.Controls.Add(this.txtCX);
            this.grpDamping.Controls.Add(this.chkDamping);
            this.grpDamping.Location = new System.Drawing.Point(7, 108);
            this.grpDamping.Name = "grpDamping";
            this.grpDamping.Size = new System.Drawing.Size(336, 112);
            this.grpDamping.TabIndex = 9;
            this.grpDamping.TabStop = false;
            // 
            // txtCRY
            // 
            this.txtCRY.Location = new System.Drawing.Point(136, 78);
            this.txtCRY.Name = "txtCRY";
            this.txtCRY.Size = new System.Drawing.Size(83, 21);
            this.txtCRY.TabIndex = 3;
            this.txtCRY.Text = "0";
            this.txtCRY.TextAlign = HorizontalAlignment.Right;
            this.txtCRY.TransValue = true;
            this.txtCRY.UnitType = 0;
            this.txtCRY.UnitValue = 0;
            this.txtCRY.valueTypeDouble = true;
            // 
            // txtCZ
            // 
            this.txtCZ.Location = new System.Drawing.Point(136, 51);
            this.txtCZ.Name = "txtCZ";
            this.txtCZ.Size = new System.Drawing.Size(83, 21);
            this.txtCZ.TabIndex = 2;
            this.txtCZ.Text = "0";
            this.txtCZ.TextAlign = HorizontalAlignment.Right;
            this.txtCZ.TransValue = true;
            this.txtCZ.UnitType = 0;
            this.txtCZ.UnitValue = 0;
            this.txtCZ.valueTypeDouble = true;
            // 
            // txtCX
            // 
            this.txtCX.Location = new System.Drawing.Point(136, 24);
            this.txtCX.Name = "txtCX";
            this.txtCX.Size = new System.Drawing.Size(83, 21);
            this.txtCX.TabIndex = 1;
            this.txtCX.Text = "0";
            this.txtCX.TextAlign = HorizontalAlignment.Right;
            this.txtCX.TransValue = true;
            this.txtCX.UnitType = 0;
            this.txtCX.UnitValue = 0;
            this.txtCX.valueTypeDouble = true;
            // 
            // chkDamping
            // 
            this.chkDamping.AutoSize = true;
            this.chkDamping.Location = new System.Drawing.Point(9, 1);
            this.chkDamping.Name = "chkDamping";
            this.chkDamping.Size = new System.Drawing.Size(72, 16);
            this.chkDamping.TabIndex = 0;
            this.chkDamping.Text = "감쇠상수";
            this.chkDamping.UseVisualStyleBackColor = true;
            this.chkDamping.CheckedChanged += new System.EventHandler(this.chkDampingChecked);
            // 
            // lblKRY
            // 
            this.lblKRY.AutoSize = true;
            this.lblKRY.Location = new System.Drawing.Point(28, 82);
            this.lblKRY.Name = "lblKRY";
            this.lblKRY.Size = new System.Drawing.Size(28, 12);
            this.lblKRY.TabIndex = 8;
            this.lblKRY.Text = "KRy";
            // 
            // lblKZ
            // 
            this.lblKZ.AutoSize = true;
            this.lblKZ.Location = new System.Drawing.Point(28, 54);
            this.lblKZ.Name = "lblKZ";
            this.lblKZ.Size = new System.Drawing.Size(20, 12);
            this.lblKZ.TabIndex = 7;
            this.lblKZ.Text = "Kz";
            // 
            // lblKX
            // 
            this.lblKX.AutoSize = true;
            this.lblKX.Location = new System.Drawing.Point(28, 26);
            this.lblKX.Name = "lblKX";
            this.lblKX.Size = new System.Drawing.Size(20, 12);
            this.lblKX.TabIndex = 6;
            this.lblKX.Text = "Kx";
            // 
            // StructuralPropertyPsprPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpStiffness);
            this.Name = "StructuralPropertyPsprPage";
            this.Size = new System.Drawing.Size(350, 433);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpStiffness.ResumeLayout(false);
            this.grpStiffness.PerformLayout();
            this.grpDamping.ResumeLayout(false);
            this.grpDamping.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region Initiate
        public StructuralPropertyPsprPage()
        {
            _parentForm = null;
            InitializeComponent();
            // Runs after InitializeComponent because it writes captions onto controls that must
            // already exist.
            this.ApplyLanguage();
        }
        public StructuralPropertyPsprPage(StructuralPropertyForm parent)
        {
            _parentForm = parent;
            InitializeComponent();
            this.ApplyLanguage();
        }
        #endregion
        //-------------------------------- 
        // ObserverLanguage 인터페이스 구현 
        //-------------------------------- 
        void ObserverLanguage.LangUpdate()
        {
            // 언어 설정을 변경한다. 
            ApplyLanguage();
        }
        //--------------------------------- 
        // 초기 언어 설정 적용 
        //--------------------------------- 
        private void ApplyLanguage()
        {
            // Layout is suspended on both groups and the page so the caption changes settle in one
            // layout pass at the end.
            this.grpStiffness.SuspendLayout();
            this.grpDamping.SuspendLayout();
            this.SuspendLayout();
            //설정 언어에 따른 컨트롤 텍스트 재설정을 여기서 한다. 
            ///* IDS_SWX_COMM_STIFFNESS             "강성(stiffness)" */
            ///* IDS_CMD_SPRO_DAMPING_CONSTANT      "감쇄 상수(damping constant)" */
            this.grpStiffness.Text = TM._LS("IDS_SWX_COMM_STIFFNESS");
            this.chkDamping.Text = TM._LS("IDS_CMD_SPRO_DAMPING_CONSTANT");
            this.grpStiffness.ResumeLayout(false);
            this.grpStiffness.PerformLayout();
            this.grpDamping.ResumeLayout(false);
            this.grpDamping.PerformLayout();
            this.ResumeLayout(false);
        }
        //--------------------------------- 
        // dialog다이알로그에서 데이터 변환 
        //--------------------------------- 
        internal void UpdateData(ref gdbAdapter.T_SPRO_SPRN_CS sprn, bool isGet)
        {
            // With isGet true the page writes its controls into the shared record and hands that
            // record back through sprn; otherwise the given sprn becomes the shared record and is
            // shown.
            if (isGet == true) {
                Dlg2Data();
                sprn = _parentForm.CurSprnData;
            }
            else {
                _parentForm.CurSprnData = sprn;
                Data2Dlg();
            }
        }
        /// <summary>
        /// Damping values are read even while the check box is cleared, so the disabled boxes still
        /// pass their last values into the record; the result is always true.
        /// </summary>
        public bool Dlg2Data()
        {
            _parentForm.CurSprnData.dKX = txtKX.GetValue();
            _parentForm.CurSprnData.dKZ = txtKZ.GetValue();
            _parentForm.CurSprnData.dKRY = txtKRY.GetValue();
            _parentForm.CurSprnData.bDamping = chkDamping.Checked;
            _parentForm.CurSprnData.dCX   = txtCX.GetValue();
            _parentForm.CurSprnData.dCZ   = txtCZ.GetValue();
            _parentForm.CurSprnData.dCRY  = txtCRY.GetValue();
            return true;
        }
        /// <summary>
        /// Stiffness values are written first, then the flag, then the damping values.
        /// </summary>
        public void Data2Dlg()
        {
            txtKX.SetValue(_parentForm.CurSprnData.dKX);
            txtKZ.SetValue(_parentForm.CurSprnData.dKZ);
            txtKRY.SetValue(_parentForm.CurSprnData.dKRY);
            chkDamping.Checked = _parentForm.CurSprnData.bDamping;
            txtCX.SetValue(_parentForm.CurSprnData.dCX);
            txtCZ.SetValue(_parentForm.CurSprnData.dCZ);
            txtCRY.SetValue(_parentForm.CurSprnData.dCRY);
            // Setting Checked raises CheckedChanged only when the value changes, so this explicit
            // call keeps the damping rows' enabled state correct when bDamping matches the current
            // check state.
            ChangeDampingCheck();
        }

        /// <summary>
        /// Each text box gets the same unit type as its unit label, keeping the entered number and
        /// the unit text beside it in the same system.
        /// </summary>
        public void InitCtrls()
        {
            txtKX.SetUnitType(D_UNITSYS._SPRING);
            untKX.SetUnitType(D_UNITSYS._SPRING);
            txtKZ.SetUnitType(D_UNITSYS._SPRING);
            untKZ.SetUnitType(D_UNITSYS._SPRING);
            txtKRY.SetUnitType(D_UNITSYS._ROSPRING);
            untKRY.SetUnitType(D_UNITSYS._ROSPRING);
            txtCX.SetUnitType(D_UNITSYS._FSEC_L);
            untCX.SetUnitType(D_UNITSYS._FSEC_L);
            txtCZ.SetUnitType(D_UNITSYS._FSEC_L);
            untCZ.SetUnitType(D_UNITSYS._FSEC_L);
            untCRY.SetUnitType(D_UNITSYS._FLSEC_R);
            txtCRY.SetUnitType(D_UNITSYS._FLSEC_R);
        }

        /// <summary>
        /// Nine controls follow the check box: the label, box and unit label for each of Cx, Cz and
        /// CRy. The stiffness rows are never affected.
        /// </summary>
        private void ChangeDampingCheck()
        {
            lblCX.Enabled = chkDamping.Checked;
            txtCX.Enabled = chkDamping.Checked;
            untCX.Enabled = chkDamping.Checked;
            lblCZ.Enabled = chkDamping.Checked;
            txtCZ.Enabled = chkDamping.Checked;
            untCZ.Enabled = chkDamping.Checked;
            lblCRY.Enabled = chkDamping.Checked;
            txtCRY.Enabled = chkDamping.Checked;
            untCRY.Enabled = chkDamping.Checked;
        }

        /// <summary>
        /// InitCtrls must come before Data2Dlg so the values are written into boxes whose unit
        /// types are already set.
        /// </summary>
        private void OnLoadForm(object sender, System.EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// Hooked to CheckedChanged in InitializeComponent, so the damping rows react to user
        /// clicks as well as to Data2Dlg.
        /// </summary>
        private void chkDampingChecked(object sender, System.EventArgs e)
        {
            ChangeDampingCheck();
        }
    }
}
