/*
 * Lets the user choose the working force, length and time units of the connected project and
 * writes the choice back through the main database adapter. On load, the current unit index is
 * read into _unitIndex and mirrored onto three groups of radio buttons. In some module and
 * result-mode combinations the time buttons are locked. OK turns the checked buttons back into
 * index values on the same _unitIndex, saves it and closes with DialogResult.OK, while Cancel
 * closes without saving. Load, OK and the help handler each first ask DBAdapter.GetDocPoint
 * whether a database is connected, and return quietly if it is not.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CymeVio
{
    /// <summary>
    /// Dialog for the project's working force, length and time units. The buttons in each group are
    /// mutually exclusive, and btnOK maps the checked one back to a gdbAdapter index.
    /// </summary>
    public class UnitSystem : GTS2D_adp.SFormBase
    {

        #region INITIALIZE ==================================================================== 
        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each unit family sits in its own group box, and WinForms allows one checked radio button
        /// per container, which is what makes each family a single choice.
        /// </summary>
        private System.Windows.Forms.GroupBox grpForceUnit;
        private System.Windows.Forms.GroupBox grpLengthUnit;
        private System.Windows.Forms.GroupBox grpTimeUnit;
        /// <summary>
        /// Force choices; the Designer checks kgf at first, and UnitSystem_Load then overwrites
        /// every Checked flag from the stored index.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoForceKips;
        private System.Windows.Forms.RadioButton rdoForceLbf;
        private System.Windows.Forms.RadioButton rdoForceKgf;
        private System.Windows.Forms.RadioButton rdoForceTonf;
        private System.Windows.Forms.RadioButton rdoForceN;
        /// <summary>
        /// Length choices; the Designer checks m at first.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoLengthInch;
        private System.Windows.Forms.RadioButton rdoLengthM;
        private System.Windows.Forms.RadioButton rdoLengthFt;
        private System.Windows.Forms.RadioButton rdoLengthCm;
        private System.Windows.Forms.RadioButton rdoLengthMm;
        /// <summary>
        /// Time choices; the Designer checks sec at first.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoTimeSec;
        private System.Windows.Forms.RadioButton rdoTimeDay;
        private System.Windows.Forms.RadioButton rdoTimeMin;
        private System.Windows.Forms.RadioButton rdoTimeHour;
        private System.Windows.Forms.Button btnSetDefault;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Declared last but placed in the force group like the other force buttons.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoForceKN;

        /// <summary>
        /// Shared state: UnitSystem_Load fills it from the database, and btnOK_Click overwrites its
        /// three base-unit fields and saves it.
        /// </summary>
        private gdbAdapter.D_UNIT_INDEX _unitIndex;

        /// <summary>
        /// Releases the designer container before the base form does its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Places the three groups side by side at x 13, 113 and 213, with the buttons below them.
        /// Tab order follows vertical position, for example kgf 0, tonf 1, N 2, kN 3, lbf 4, kips
        /// 5. btnOK is AcceptButton, so Enter runs btnOK_Click, and btnClose both carries
        /// DialogResult.Cancel and calls btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpForceUnit = new System.Windows.Forms.GroupBox();
            this.rdoForceKips = new System.Windows.Forms.RadioButton();
            this.rdoForceLbf = new System.Windows.Forms.RadioButton();
            this.rdoForceKgf = new System.Windows.Forms.RadioButton();
            this.rdoForceTonf = new System.Windows.Forms.RadioButton();
            this.rdoForceN = new System.Windows.Forms.RadioButton();
            this.rdoForceKN = new System.Windows.Forms.RadioButton();
            this.grpLengthUnit = new System.Windows.Forms.GroupBox();
            this.rdoLengthInch = new System.Windows.Forms.RadioButton();
            this.rdoLengthM = new System.Windows.Forms.RadioButton();
            this.rdoLengthFt = new System.Windows.Forms.RadioButton();
            this.rdoLengthCm = new System.Windows.Forms.RadioButton();
            this.rdoLengthMm = new System.Windows.Forms.RadioButton();
            this.grpTimeUnit = new System.Windows.Forms.GroupBox();
            this.rdoTimeSec = new System.Windows.Forms.RadioButton();
            this.rdoTimeDay = new System.Windows.Forms.RadioButton();
            this.rdoTimeMin = new System.Windows.Forms.RadioButton();
            this.rdoTimeHour = new System.Windows.Forms.RadioButton();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpForceUnit.SuspendLayout();
            this.grpLengthUnit.SuspendLayout();
            this.grpTimeUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpForceUnit
            // 
            this.grpForceUnit.Controls.Add(this.rdoForceKips);
            this.grpForceUnit.Controls.Add(this.rdoForceLbf);
            this.grpForceUnit.Controls.Add(this.rdoForceKgf);
            this.grpForceUnit.Controls.Add(this.rdoForceTonf);
            this.grpForceUnit.Controls.Add(this.rdoForceN);
            this.grpForceUnit.Controls.Add(this.rdoForceKN);
            this.grpForceUnit.Location = new System.Drawing.Point(13, 13);
            this.grpForceUnit.Name = "grpForceUnit";
            this.grpForceUnit.Size = new System.Drawing.Size(94, 236);
            this.grpForceUnit.TabIndex = 0;
            this.grpForceUnit.TabStop = false;
            this.grpForceUnit.Text = "힘의 단위 [F]";
            // 
            // rdoForceKips
            // 
            this.rdoForceKips.AutoSize = true;
            this.rdoForceKips.Location = new System.Drawing.Point(6, 201);
            this.rdoForceKips.Name = "rdoForceKips";
            this.rdoForceKips.Size = new System.Drawing.Size(46, 16);
            this.rdoForceKips.TabIndex = 5;
            this.rdoForceKips.Text = "kips";
            this.rdoForceKips.UseVisualStyleBackColor = true;
            // 
            // rdoForceLbf
            // 
            this.rdoForceLbf.AutoSize = true;
            this.rdoForceLbf.Location = new System.Drawing.Point(7, 165);
            this.rdoForceLbf.Name = "rdoForceLbf";
            this.rdoForceLbf.Size = new System.Drawing.Size(36, 16);
            this.rdoForceLbf.TabIndex = 4;
            this.rdoForceLbf.Text = "lbf";
            this.rdoForceLbf.UseVisualStyleBackColor = true;
            // 
            // rdoForceKgf
            // 
            this.rdoForceKgf.AutoSize = true;
            this.rdoForceKgf.Checked = true;
            this.rdoForceKgf.Location = new System.Drawing.Point(6, 21);
            this.rdoForceKgf.Name = "rdoForceKgf";
            this.rdoForceKgf.Size = new System.Drawing.Size(39, 16);
            this.rdoForceKgf.TabIndex = 0;
            this.rdoForceKgf.TabStop = true;
            this.rdoForceKgf.Text = "kgf";
            this.rdoForceKgf.UseVisualStyleBackColor = true;
            // 
            // rdoForceTonf
            // 
            this.rdoForceTonf.AutoSize = true;
            this.rdoForceTonf.Location = new System.Drawing.Point(6, 57);
            this.rdoForceTonf.Name = "rdoForceTonf";
            this.rdoForceTonf.Size = new System.Drawing.Size(43, 16);
            this.rdoForceTonf.TabIndex = 1;
            this.rdoForceTonf.Text = "tonf";
            this.rdoForceTonf.UseVisualStyleBackColor = true;
            // 
            // rdoForceN
            // 
            this.rdoForceN.AutoSize = true;
            this.rdoForceN.Location = new System.Drawing.Point(7, 93);
            this.rdoForceN.Name = "rdoForceN";
            this.rdoForceN.Size = new System.Drawing.Size(32, 16);
            this.rdoForceN.TabIndex = 2;
            this.rdoForceN.Text = "N";
            this.rdoForceN.UseVisualStyleBackColor = true;
            // 
            // rdoForceKN
            // 
            this.rdoForceKN.AutoSize = true;
            this.rdoForceKN.Location = new System.Drawing.Point(7, 129);
            this.rdoForceKN.Name = "rdoForceKN";
            this.rdoForceKN.Size = new System.Drawing.Size(38, 16);
            this.rdoForceKN.TabIndex = 3;
            this.rdoForceKN.Text = "kN";
            this.rdoForceKN.UseVisualStyleBackColor = true;
            // 
            // grpLengthUnit
            // 
            this.grpLengthUnit.Controls.Add(this.rdoLengthInch);
            this.grpLengthUnit.Controls.Add(this.rdoLengthM);
            this.grpLengthUnit.Controls.Add(this.rdoLengthFt);
            this.grpLengthUnit.Controls.Add(this.rdoLengthCm);
            this.grpLengthUnit.Controls.Add(this.rdoLengthMm);
            this.grpLengthUnit.Location = new System.Drawing.Point(113, 13);
            this.grpLengthUnit.Name = "grpLengthUnit";
            this.grpLengthUnit.Size = new System.Drawing.Size(94, 236);
            this.grpLengthUnit.TabIndex = 1;
            this.grpLengthUnit.TabStop = false;
            this.grpLengthUnit.Text = "길이 단위 [L]";
            // 
            // rdoLengthInch
            // 
            this.rdoLengthInch.AutoSize = true;
            this.rdoLengthInch.Location = new System.Drawing.Point(6, 165);
            this.rdoLengthInch.Name = "rdoLengthInch";
            this.rdoLengthInch.Size = new System.Drawing.Size(47, 16);
            this.rdoLengthInch.TabIndex = 4;
            this.rdoLengthInch.Text = "inch";
            this.rdoLengthInch.UseVisualStyleBackColor = true;
            // 
            // rdoLengthM
            // 
            this.rdoLengthM.AutoSize = true;
            this.rdoLengthM.Checked = true;
            this.rdoLengthM.Location = new System.Drawing.Point(6, 21);
            this.rdoLengthM.Name = "rdoLengthM";
            this.rdoLengthM.Size = new System.Drawing.Size(34, 16);
            this.rdoLengthM.TabIndex = 0;
            this.rdoLengthM.TabStop = true;
            this.rdoLengthM.Text = "m";
            this.rdoLengthM.UseVisualStyleBackColor = true;
            // 
            // rdoLengthFt
            // 
            this.rdoLengthFt.AutoSize = true;
            this.rdoLengthFt.Location = new System.Drawing.Point(6, 129);
            this.rdoLengthFt.Name = "rdoLengthFt";
            this.rdoLengthFt.Size = new System.Drawing.Size(29, 16);
            this.rdoLengthFt.TabIndex = 3;
            this.rdoLengthFt.Text = "ft";
            this.rdoLengthFt.UseVisualStyleBackColor = true;
            // 
            // rdoLengthCm
            // 
            this.rdoLengthCm.AutoSize = true;
            this.rdoLengthCm.Location = new System.Drawing.Point(6, 57);
            this.rdoLengthCm.Name = "rdoLengthCm";
            this.rdoLengthCm.Size = new System.Drawing.Size(41, 16);
            this.rdoLengthCm.TabIndex = 1;
            this.rdoLengthCm.Text = "cm";
            this.rdoLengthCm.UseVisualStyleBackColor = true;
            // 
            // rdoLengthMm
            // 
            this.rdoLengthMm.AutoSize = true;
            this.rdoLengthMm.Location = new System.Drawing.Point(6, 93);
            this.rdoLengthMm.Name = "rdoLengthMm";
            this.rdoLengthMm.Size = new System.Drawing.Size(45, 16);
            this.rdoLengthMm.TabIndex = 2;
            this.rdoLengthMm.Text = "mm";
            this.rdoLengthMm.UseVisualStyleBackColor = true;
            // 
            // grpTimeUnit
            // 
            this.grpTimeUnit.Controls.Add(this.rdoTimeSec);
            this.grpTimeUnit.Controls.Add(this.rdoTimeDay);
            this.grpTimeUnit.Controls.Add(this.rdoTimeMin);
            this.grpTimeUnit.Controls.Add(this.rdoTimeHour);
            this.grpTimeUnit.Location = new System.Drawing.Point(213, 13);
            this.grpTimeUnit.Name = "grpTimeUnit";
            this.grpTimeUnit.Size = new System.Drawing.Size(95, 236);
            this.grpTimeUnit.TabIndex = 2;
            this.grpTimeUnit.TabStop = false;
            this.grpTimeUnit.Text = "시간 단위 [T]";
            // 
            // rdoTimeSec
            // 
            this.rdoTimeSec.AutoSize = true;
            this.rdoTimeSec.Checked = true;
            this.rdoTimeSec.Location = new System.Drawing.Point(6, 21);
            this.rdoTimeSec.Name = "rdoTimeSec";
            this.rdoTimeSec.Size = new System.Drawing.Size(44, 16);
            this.rdoTimeSec.TabIndex = 0;
            this.rdoTimeSec.TabStop = true;
            this.rdoTimeSec.Text = "sec";
            this.rdoTimeSec.UseVisualStyleBackColor = true;
            // 
            // rdoTimeDay
            // 
            this.rdoTimeDay.AutoSize = true;
            this.rdoTimeDay.Location = new System.Drawing.Point(6, 129);
            this.rdoTimeDay.Name = "rdoTimeDay";
            this.rdoTimeDay.Size = new System.Drawing.Size(44, 16);
            this.rdoTimeDay.TabIndex = 3;
            this.rdoTimeDay.Text = "day";
            this.rdoTimeDay.UseVisualStyleBackColor = true;
            // 
            // rdoTimeMin
            // 
            this.rdoTimeMin.AutoSize = true;
            this.rdoTimeMin.Location = new System.Drawing.Point(6, 57);
            this.rdoTimeMin.Name = "rdoTimeMin";
            this.rdoTimeMin.Size = new System.Drawing.Size(44, 16);
            this.rdoTimeMin.TabIndex = 1;
            this.rdoTimeMin.Text = "min";
            this.rdoTimeMin.UseVisualStyleBackColor = true;
            // 
            // rdoTimeHour
            // 
            this.rdoTimeHour.AutoSize = true;
            this.rdoTimeHour.Location = new System.Drawing.Point(6, 93);
            this.rdoTimeHour.Name = "rdoTimeHour";
            this.rdoTimeHour.Size = new System.Drawing.Size(48, 16);
            this.rdoTimeHour.TabIndex = 2;
            this.rdoTimeHour.Text = "hour";
            this.rdoTimeHour.UseVisualStyleBackColor = true;
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Location = new System.Drawing.Point(13, 256);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(94, 23);
            this.btnSetDefault.TabIndex = 3;
            this.btnSetDefault.Text = "초기화";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(152, 255);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(233, 256);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UnitSystem
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(320, 291);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSetDefault);
            this.Controls.Add(this.grpTimeUnit);
            this.Controls.Add(this.grpLengthUnit);
            this.Controls.Add(this.grpForceUnit);
            this.Name = "UnitSystem";
            this.Text = "단위계 설정";
            this.Load += new System.EventHandler(this.UnitSystem_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpForceUnit.ResumeLayout(false);
            this.grpForceUnit.PerformLayout();
            this.grpLengthUnit.ResumeLayout(false);
            this.grpLengthUnit.PerformLayout();
            this.grpTimeUnit.ResumeLayout(false);
            this.grpTimeUnit.PerformLayout();
            this.ResumeLayout(false);
        }


        #endregion ============================================================================= 


        /// <summary>
        /// Builds the controls with their Designer defaults; nothing is read from the database
        /// until the Load event.
        /// </summary>
        public UnitSystem()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the Designer texts it replaces are set
            // there.
            ApplyLanguage();

            // Placeholder index, overwritten in UnitSystem_Load when the database is connected;
            // with no connection btnOK saves nothing.
            _unitIndex = new gdbAdapter.D_UNIT_INDEX(true);
        }

        /// <summary>
        /// Replaces the Designer captions of the three groups, the three buttons and the title with
        /// strings looked up by key through TM._LS; the unit labels on the radio buttons keep their
        /// Designer text.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpForceUnit.Text = GTS2D_adp.TM._LS("IDS_CMD_UNITSYS_FORCE_UNIT");
            grpLengthUnit.Text = GTS2D_adp.TM._LS("IDS_CMD_UNITSYS_LENGTH_UNIT");
            grpTimeUnit.Text = GTS2D_adp.TM._LS("IDS_CMD_UNITSYS_TIME_UNIT");
            btnSetDefault.Text = GTS2D_adp.TM._LS("IDS_RESET");
            btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            btnClose.Text = GTS2D_adp.TM._LS("IDS_CANCEL");

            Text = GTS2D_adp.TM._LS("IDS_CMD_UNITSYS_UNIT_SETTING");
        }

        /// <summary>
        /// Force and length are set before the module lookup, so an early return there still leaves
        /// those two groups showing the stored units.
        /// </summary>
        private void UnitSystem_Load(object sender, EventArgs e)
        {
            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            // Without a connection the form keeps its Designer defaults of kgf, m and sec.
            if (false == adapter.isConnectDB())
                return;

            // _unitIndex is filled by ref and kept, so fields this dialog never edits go back
            // unchanged in SetUnitIndexCurrent.
            adapter.mainAdapter.GetUnitIndexCurrent(ref _unitIndex);

            #region 힘 단위계
            // Each button is set from an equality test, so a stored index matching no button
            // leaves the whole group unchecked; btnOK then saves the group's fallback.
            rdoForceKgf.Checked = (gdbAdapter.D_UNITSYS_FORCE._INDEX_KG == _unitIndex.nBase_Force) ? true : false;
            rdoForceTonf.Checked = (gdbAdapter.D_UNITSYS_FORCE._INDEX_TON == _unitIndex.nBase_Force) ? true : false;
            rdoForceN.Checked = (gdbAdapter.D_UNITSYS_FORCE._INDEX_N == _unitIndex.nBase_Force) ? true : false;
            rdoForceKN.Checked = (gdbAdapter.D_UNITSYS_FORCE._INDEX_KN == _unitIndex.nBase_Force) ? true : false;
            rdoForceLbf.Checked = (gdbAdapter.D_UNITSYS_FORCE._INDEX_LBF == _unitIndex.nBase_Force) ? true : false;
            rdoForceKips.Checked = (gdbAdapter.D_UNITSYS_FORCE._INDEX_KIP == _unitIndex.nBase_Force) ? true : false;
            #endregion
        
            #region 길이 단위계
            rdoLengthMm.Checked = (gdbAdapter.D_UNITSYS_LENGTH._INDEX_MM == _unitIndex.nBase_Length) ? true : false;
            rdoLengthCm.Checked = (gdbAdapter.D_UNITSYS_LENGTH._INDEX_CM == _unitIndex.nBase_Length) ? true : false;
            rdoLengthM.Checked = (gdbAdapter.D_UNITSYS_LENGTH._INDEX_M == _unitIndex.nBase_Length) ? true : false;
            rdoLengthInch.Checked = (gdbAdapter.D_UNITSYS_LENGTH._INDEX_IN == _unitIndex.nBase_Length) ? true : false;
            rdoLengthFt.Checked = (gdbAdapter.D_UNITSYS_LENGTH._INDEX_FT == _unitIndex.nBase_Length) ? true : false;
            #endregion

            #region 시간 단위계
            uint index_Module = 0, index_Post_Type = 0;
            // If the module lookup fails, the time buttons keep their Designer default of sec,
            // while force and length already show the stored values.
            if (false == adapter.mainAdapter.GetCurProjModule(ref index_Module, ref index_Post_Type))
                return;

            // isPost only affects the _PILE branch; the check for module 8 below queries
            // IsPostEnable separately.
            bool isPost = adapter.mainAdapter.IsPostMode();

            // The foundation module (16) in result mode checks the time button matching the stored
            // index and then disables every time button, so btnOK saves the stored unit.
            if ((uint)gdbAdapter.D_PGM_MODULE_TYPE._PILE == index_Module && isPost)
            {
                rdoTimeSec.Checked = (gdbAdapter.D_UNITSYS_TIME._INDEX_SEC == _unitIndex.nBase_Time) ? true : false;
                rdoTimeMin.Checked = (gdbAdapter.D_UNITSYS_TIME._INDEX_MIN == _unitIndex.nBase_Time) ? true : false;
                rdoTimeHour.Checked = (gdbAdapter.D_UNITSYS_TIME._INDEX_HOUR == _unitIndex.nBase_Time) ? true : false;
                rdoTimeDay.Checked = (gdbAdapter.D_UNITSYS_TIME._INDEX_DAY == _unitIndex.nBase_Time) ? true : false;
                // If the stored time index matches none of the four buttons, all of them stay
                // unchecked and disabled, and btnOK then falls back to sec.
                rdoTimeSec.Enabled = false;
                rdoTimeMin.Enabled = false;
                rdoTimeHour.Enabled = false;
                rdoTimeDay.Enabled = false;
            }
            else
            {
                // Same matching as in the branch above, but the buttons stay editable.
                rdoTimeSec.Checked = (gdbAdapter.D_UNITSYS_TIME._INDEX_SEC == _unitIndex.nBase_Time) ? true : false;
                rdoTimeMin.Checked = (gdbAdapter.D_UNITSYS_TIME._INDEX_MIN == _unitIndex.nBase_Time) ? true : false;
                rdoTimeHour.Checked = (gdbAdapter.D_UNITSYS_TIME._INDEX_HOUR == _unitIndex.nBase_Time) ? true : false;
                rdoTimeDay.Checked = (gdbAdapter.D_UNITSYS_TIME._INDEX_DAY == _unitIndex.nBase_Time) ? true : false;
            }

            // Module 8 with result mode enabled disables the group and sec, min and hour but
            // leaves day enabled; this runs after the block above, so the stored time unit has
            // already been checked.
            if (8u == index_Module && adapter.mainAdapter.IsPostEnable())
            {
                // A disabled GroupBox also blocks input to its children, so day cannot be clicked
                // while the group is disabled, even though its own Enabled stays true.
                grpTimeUnit.Enabled = false;
                rdoTimeSec.Enabled = false;
                rdoTimeMin.Enabled = false;
                rdoTimeHour.Enabled = false;
            }
            #endregion
        }

        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            // Resets only the on-screen choice; nothing is written until OK. Time buttons are set
            // even when disabled.
            rdoForceKN.Checked = true;
            rdoLengthM.Checked = true;
            rdoTimeSec.Checked = true;
        }

        /// <summary>
        /// The new index is built from the buttons before the connection check, so _unitIndex
        /// changes even when nothing is saved. For example, with lbf, ft and hour checked, the
        /// force, length and time fields become _INDEX_LBF, _INDEX_FT and _INDEX_HOUR.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            #region 힘 단위계
            // Fallback when no force button matches: kN, which has no branch of its own below.
            _unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KN;
            // The else-if chain takes the first checked button in this order; as radio buttons in
            // one group, normally at most one is checked anyway.
            if (rdoForceKgf.Checked)    _unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KG;
            else if (rdoForceTonf.Checked) _unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_TON;
            else if (rdoForceN.Checked) _unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_N;
            else if (rdoForceLbf.Checked) _unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_LBF;
            else if (rdoForceKips.Checked) _unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KIP;
            #endregion

            #region 길이 단위계
            // Fallback when no length button matches: m, which has no branch of its own below.
            _unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_M;
            // If both mm and cm were somehow checked, mm would win because it is tested first.
            if (rdoLengthMm.Checked)    _unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_MM;
            else if (rdoLengthCm.Checked) _unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_CM;
            else if (rdoLengthFt.Checked) _unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_FT;
            else if (rdoLengthInch.Checked) _unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_IN;
            #endregion

            #region 시간 단위계
            // Fallback when no time button matches: sec, which has no branch of its own below.
            _unitIndex.nBase_Time = gdbAdapter.D_UNITSYS_TIME._INDEX_SEC;
            if (rdoTimeMin.Checked)     _unitIndex.nBase_Time = gdbAdapter.D_UNITSYS_TIME._INDEX_MIN;
            else if (rdoTimeHour.Checked) _unitIndex.nBase_Time = gdbAdapter.D_UNITSYS_TIME._INDEX_HOUR;
            else if (rdoTimeDay.Checked) _unitIndex.nBase_Time = gdbAdapter.D_UNITSYS_TIME._INDEX_DAY;
            #endregion

            // Looked up again rather than kept from Load, so a connection lost in between stops
            // the save.
            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            // Without a database connection the dialog stays open and nothing is saved.
            if (false == adapter.isConnectDB())
                return;

            // Writes the whole index, including the fields this dialog only carried through from
            // Load.
            adapter.mainAdapter.SetUnitIndexCurrent(_unitIndex, true);

            // Set before Close so a modal caller reads OK; the cancel button sets Cancel the same
            // way.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Also reached through btnClose, whose DialogResult property already means Cancel; calling
        /// Close here ends the dialog whether it was shown modally or not.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Forwards a help request (for example F1) to the main form's online help, passing on the
        /// original sender and event arguments.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (false == adapter.isConnectDB())
                return;

            // The main form comes from the adapter's control manager and may be null.
            GTS2D_adp.FormMainBase formMain = adapter.CtrlManager.FormMain;
            // The help request is dropped when no main form is available.
            if (null == formMain) return;

            formMain.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
