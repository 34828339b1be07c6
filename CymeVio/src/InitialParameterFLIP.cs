/*
 * A dialog for the project's initial parameters: a gravity acceleration value, three option flags
 * and the unit system. On load, InitCtrls gives the unit labels and the gravity box their unit
 * kinds, and then Data2Dlg copies the stored record from the document's DBAdapter into the
 * controls. OK runs Dlg2Data, which writes a fresh record through AddInip, and the dialog closes
 * only if that succeeds. The SI, CGS and US buttons rewrite force and length in the shared
 * _unitIndex and store it at once. Every handler that touches the database first checks
 * isConnectDB.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using MLib;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class InitialParameterFLIP : GTS2D_adp.SFormBase
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Kept for the dialog's lifetime and passed to SetUnitIndexCurrent by each unit-system
        /// button after it sets the force and length indices.
        /// </summary>
        private D_UNIT_INDEX _unitIndex;

        private Button btnOK;
        private Button btnProjectInformations;
        private GroupBox grpUnitSystem;
        private GroupBox grpParameter;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnEnglishUnit;
        private Button btnCGSUnit;
        private Button btnSIUnit;
        private Label label4;
        private Button btnUserDefine;
        /// <summary>
        /// The three unit labels get their unit kind in InitCtrls, which replaces their fixed
        /// default texts.
        /// </summary>
        private UnitLable lblForce;
        private UnitLable lblTime;
        private UnitLable lblLength;
        private UnitLable lblGroundAcceleration;
        /// <summary>
        /// Holds a double; its value is written by SetValue in Data2Dlg and read by GetValue in
        /// Dlg2Data.
        /// </summary>
        private UnitText txtGroundAcceleration;
        private CheckBox chkReaction;
        private CheckBox chkSlideLimit;
        private CheckBox chkDispPt;

        /// <summary>
        /// The container disposes the UnitLable and UnitText controls that were built with it, and
        /// only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Positions are fixed pixels because AutoScaleMode is None; the captions set here are
        /// replaced by ApplyLanguage, and the Load and HelpRequested handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnProjectInformations = new System.Windows.Forms.Button();
            this.grpUnitSystem = new System.Windows.Forms.GroupBox();
            this.lblTime = new GTS2D_adp.UnitLable(this.components);
            this.lblLength = new GTS2D_adp.UnitLable(this.components);
            this.lblForce = new GTS2D_adp.UnitLable(this.components);
            this.btnUserDefine = new System.Windows.Forms.Button();
            this.btnEnglishUnit = new System.Windows.Forms.Button();
            this.btnCGSUnit = new System.Windows.Forms.Button();
            this.btnSIUnit = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpParameter = new System.Windows.Forms.GroupBox();
            this.chkReaction = new System.Windows.Forms.CheckBox();
            this.txtGroundAcceleration = new GTS2D_adp.UnitText(this.components);
            this.lblGroundAcceleration = new GTS2D_adp.UnitLable(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.chkDispPt = new System.Windows.Forms.CheckBox();
            this.chkSlideLimit = new System.Windows.Forms.CheckBox();
            this.grpUnitSystem.SuspendLayout();
            this.grpParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(252, 225);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnProjectInformations
            // 
            this.btnProjectInformations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProjectInformations.Location = new System.Drawing.Point(12, 225);
            this.btnProjectInformations.Name = "btnProjectInformations";
            this.btnProjectInformations.Size = new System.Drawing.Size(158, 23);
            this.btnProjectInformations.TabIndex = 3;
            this.btnProjectInformations.Text = "프로젝트 정보 ...";
            this.btnProjectInformations.UseVisualStyleBackColor = true;
            this.btnProjectInformations.Click += new System.EventHandler(this.btnProjectInformations_Click);
            // 
            // grpUnitSystem
            // 
            this.grpUnitSystem.Controls.Add(this.lblTime);
            this.grpUnitSystem.Controls.Add(this.lblLength);
            this.grpUnitSystem.Controls.Add(this.lblForce);
            this.grpUnitSystem.Controls.Add(this.btnUserDefine);
            this.grpUnitSystem.Controls.Add(this.btnEnglishUnit);
            this.grpUnitSystem.Controls.Add(this.btnCGSUnit);
            this.grpUnitSystem.Controls.Add(this.btnSIUnit);
            this.grpUnitSystem.Controls.Add(this.label3);
            this.grpUnitSystem.Controls.Add(this.label2);
            this.grpUnitSystem.Controls.Add(this.label1);
            this.grpUnitSystem.Location = new System.Drawing.Point(12, 12);
            this.grpUnitSystem.Name = "grpUnitSystem";
            this.grpUnitSystem.Size = new System.Drawing.Size(315, 80);
            this.grpUnitSystem.TabIndex = 1;
            this.grpUnitSystem.TabStop = false;
            this.grpUnitSystem.Text = "단위계";
            // 
            // lblTime
            // 
            this.lblTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTime.Location = new System.Drawing.Point(264, 16);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(46, 19);
            this.lblTime.TabIndex = 5;
            this.lblTime.Text = "hour";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTime.UnitType = 0;
            // 
            // lblLength
            // 
            this.lblLength.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLength.Location = new System.Drawing.Point(160, 16);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(46, 19);
            this.lblLength.TabIndex = 3;
            this.lblLength.Text = "mm";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLength.UnitType = 0;
            // 
            // lblForce
            // 
            this.lblForce.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblForce.Location = new System.Drawing.Point(47, 17);
            this.lblForce.Name = "lblForce";
            this.lblForce.Size = new System.Drawing.Size(47, 19);
            this.lblForce.TabIndex = 1;
            this.lblForce.Text = "tonf";
            this.lblForce.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblForce.UnitType = 0;
            // 
            // btnUserDefine
            // 
            this.btnUserDefine.Location = new System.Drawing.Point(180, 45);
            this.btnUserDefine.Name = "btnUserDefine";
            this.btnUserDefine.Size = new System.Drawing.Size(130, 23);
            this.btnUserDefine.TabIndex = 9;
            this.btnUserDefine.Text = "사용자 정의 ...";
            this.btnUserDefine.UseVisualStyleBackColor = true;
            this.btnUserDefine.Click += new System.EventHandler(this.btnDefine_Click);
            // 
            // btnEnglishUnit
            // 
            this.btnEnglishUnit.Location = new System.Drawing.Point(122, 45);
            this.btnEnglishUnit.Name = "btnEnglishUnit";
            this.btnEnglishUnit.Size = new System.Drawing.Size(52, 23);
            this.btnEnglishUnit.TabIndex = 8;
            this.btnEnglishUnit.Text = "US";
            this.btnEnglishUnit.UseVisualStyleBackColor = true;
            this.btnEnglishUnit.Click += new System.EventHandler(this.btnEnglish_Click);
            // 
            // btnCGSUnit
            // 
            this.btnCGSUnit.Location = new System.Drawing.Point(64, 45);
            this.btnCGSUnit.Name = "btnCGSUnit";
            this.btnCGSUnit.Size = new System.Drawing.Size(52, 23);
            this.btnCGSUnit.TabIndex = 7;
            this.btnCGSUnit.Text = "CGS";
            this.btnCGSUnit.UseVisualStyleBackColor = true;
            this.btnCGSUnit.Click += new System.EventHandler(this.btnCGS_Click);
            // 
            // btnSIUnit
            // 
            this.btnSIUnit.Location = new System.Drawing.Point(6, 45);
            this.btnSIUnit.Name = "btnSIUnit";
            this.btnSIUnit.Size = new System.Drawing.Size(52, 23);
            this.btnSIUnit.TabIndex = 6;
            this.btnSIUnit.Text = "SI";
            this.btnSIUnit.UseVisualStyleBackColor = true;
            this.btnSIUnit.Click += new System.EventHandler(this.btnSI_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(113, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "길이";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(226, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "시간";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "힘";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpParameter
            // 
            this.grpParameter.Controls.Add(this.chkSlideLimit);
            this.grpParameter.Controls.Add(this.chkDispPt);
            this.grpParameter.Controls.Add(this.chkReaction);
            this.grpParameter.Controls.Add(this.txtGroundAcceleration);
            this.grpParameter.Controls.Add(this.lblGroundAcceleration);
            this.grpParameter.Controls.Add(this.label4);
            this.grpParameter.Location = new System.Drawing.Point(12, 98);
            this.grpParameter.Name = "grpParameter";
            this.grpParameter.Size = new System.Drawing.Size(315, 121);
            this.grpParameter.TabIndex = 2;
            this.grpParameter.TabStop = false;
            this.grpParameter.Text = "초기변수";
            // 
            // chkReaction
            // 
            this.chkReaction.AutoSize = true;
            this.chkReaction.Location = new System.Drawing.Point(8, 49);
            this.chkReaction.Name = "chkReaction";
            this.chkReaction.Size = new System.Drawing.Size(184, 16);
            this.chkReaction.TabIndex = 9;
            this.chkReaction.Text = "자유지반으로부터의 반력고려";
            this.chkReaction.UseVisualStyleBackColor = true;
            // 
            // txtGroundAcceleration
            // 
            this.txtGroundAcceleration.Location = new System.Drawing.Point(136, 20);
            this.txtGroundAcceleration.Name = "txtGroundAcceleration";
            this.txtGroundAcceleration.Size = new System.Drawing.Size(100, 21);
            this.txtGroundAcceleration.TabIndex = 1;
            this.txtGroundAcceleration.Text = "0";
            this.txtGroundAcceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGroundAcceleration.TransValue = true;
            this.txtGroundAcceleration.UnitType = 0;
            this.txtGroundAcceleration.UnitValue = 0D;
            this.txtGroundAcceleration.valueTypeDouble = true;
            // 
            // lblGroundAcceleration
            // 
            this.lblGroundAcceleration.AutoSize = true;
            this.lblGroundAcceleration.Location = new System.Drawing.Point(242, 24);
            this.lblGroundAcceleration.Name = "lblGroundAcceleration";
            this.lblGroundAcceleration.Size = new System.Drawing.Size(66, 12);
            this.lblGroundAcceleration.TabIndex = 2;
            this.lblGroundAcceleration.Text = "mm/sec^2";
            this.lblGroundAcceleration.UnitType = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 21);
            this.label4.TabIndex = 0;
            this.label4.Text = "중력가속도";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDispPt
            // 
            this.chkDispPt.AutoSize = true;
            this.chkDispPt.Location = new System.Drawing.Point(8, 71);
            this.chkDispPt.Name = "chkDispPt";
            this.chkDispPt.Size = new System.Drawing.Size(180, 16);
            this.chkDispPt.TabIndex = 9;
            this.chkDispPt.Text = "표시용 변위의 기준점을 변경";
            this.chkDispPt.UseVisualStyleBackColor = true;
            // 
            // chkSlideLimit
            // 
            this.chkSlideLimit.AutoSize = true;
            this.chkSlideLimit.Location = new System.Drawing.Point(8, 93);
            this.chkSlideLimit.Name = "chkSlideLimit";
            this.chkSlideLimit.Size = new System.Drawing.Size(260, 16);
            this.chkSlideLimit.TabIndex = 9;
            this.chkSlideLimit.Text = "조인트 요소의 미끄러짐 강도의 하한치 변경";
            this.chkSlideLimit.UseVisualStyleBackColor = true;
            // 
            // InitialParameterFLIP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(339, 260);
            this.Controls.Add(this.grpParameter);
            this.Controls.Add(this.grpUnitSystem);
            this.Controls.Add(this.btnProjectInformations);
            this.Controls.Add(this.btnOK);
            this.Name = "InitialParameterFLIP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "초기변수 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpUnitSystem.ResumeLayout(false);
            this.grpUnitSystem.PerformLayout();
            this.grpParameter.ResumeLayout(false);
            this.grpParameter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code


        public InitialParameterFLIP()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the controls whose text is replaced
            // here.
            ApplyLanguage();

            // Created once per dialog, so each unit-system button changes only the base force and
            // length indices and keeps every other field set here.
            _unitIndex = new D_UNIT_INDEX(true);

            // Set after InitializeComponent so the gravity box shows its value as entered rather
            // than a unit-converted display.
            txtGroundAcceleration.ShowOriginalValue(true);
        }

        protected override void ApplyLanguage()
        {
            // Each caption is looked up by a resource key through TM._LS, with an ellipsis
            // appended for the two buttons that open further dialogs.
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnProjectInformations.Text = TM._LS("IDS_CMD_INITPARAM_PREJECT_INFO") + "...";

            this.grpUnitSystem.Text = TM._LS("IDS_UNITSYSTEM");
            this.btnUserDefine.Text = TM._LS("IDS_USER_DEFINE") + " ...";
            // label3 sits beside the length unit, label2 beside time and label1 beside force, so
            // the numbering does not follow screen order.
            this.label3.Text = TM._LS("IDS_LENGTH");
            this.label2.Text = TM._LS("IDS_TIME");
            this.label1.Text = TM._LS("IDS_FORCE");

            this.grpParameter.Text = TM._LS("IDS_CMD_INITPARAM_INIT_PARAM");
            this.label4.Text = TM._LS("IDS_CMD_INITPARAM_G");

            // US is passed as the fallback text for this button.
            this.btnEnglishUnit.Text = TM._LS("US", "IDS_CMD_INITPARAM_USUNIT");
            chkReaction.Text = TM._LS("IDS_SWX_FLIP_CHK_FREEREACTION");
            chkDispPt.Text = TM._LS("IDS_SWX_INITPARAM_DISP_PT");
            chkSlideLimit.Text = TM._LS("IDS_SWX_INITPARAM_SLIDE_LIMIT");

            this.Text = TM._LS("IDS_CMD_INITPARAM");
        }

        /// <summary>
        /// 다이얼로그의 단위계등의 정보를 초기화한다.
        /// </summary>
        public override void InitCtrls()
        {
            // Each label shows the current unit for its kind, so a unit change made elsewhere
            // appears the next time the form loads.
            lblForce.SetUnitType(D_UNITSYS._FORCE);
            lblLength.SetUnitType(D_UNITSYS._LENGTH);
            lblTime.SetUnitType(D_UNITSYS._TIME);

            // The box and its label share the _GRAVITY kind, so the number and its unit text
            // describe the same unit.
            txtGroundAcceleration.SetUnitType(D_UNITSYS._GRAVITY);
            lblGroundAcceleration.SetUnitType(D_UNITSYS._GRAVITY);
        }

        /// <summary>
        /// 입력해당 명령에 대한 Data를 Dialog 다를 Update한다.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter docAdp = DBAdapter.GetDocPoint();
            // With no connection or no stored record, the controls keep their designer values:
            // gravity 0 and all three boxes unchecked.
            if (!docAdp.isConnectDB())
                return;

            T_INIP_CS inip_cs = new T_INIP_CS();
            // GetInip fills the passed record in place and returns false when nothing is stored.
            if (!docAdp.mainAdapter.GetInip(inip_cs))
                return;
            
            // Every field is assigned only after GetInip succeeds, so a partly read record never
            // reaches the controls.
            txtGroundAcceleration.SetValue(inip_cs.dGravity);
            chkReaction.Checked = inip_cs.bReaction;
            chkDispPt.Checked = inip_cs.bDispPt;
            chkSlideLimit.Checked = inip_cs.bSlideLimit;
        }

        /// <summary>
        /// Dialog의 변수을 System Data로 Update한다.
        /// </summary>
        /// <returns></returns>
        public override bool Dlg2Data()
        {
            DBAdapter docAdp = DBAdapter.GetDocPoint();
            if (!docAdp.isConnectDB())
                return false;

            // A new record is built from the controls only, so any field of the stored record not
            // shown in this dialog is not carried over.
            T_INIP_CS inip_cs = new T_INIP_CS();
            // Gravity is read as entered, matching the box's ShowOriginalValue setting.
            inip_cs.dGravity = txtGroundAcceleration.GetValue();
            inip_cs.bReaction = chkReaction.Checked;
            inip_cs.bDispPt = chkDispPt.Checked;
            inip_cs.bSlideLimit = chkSlideLimit.Checked;

            // Returns true only when the database is connected and AddInip succeeds.
            if (!docAdp.mainAdapter.AddInip(inip_cs))
                return false;

            return true;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            //Inicialize ctrls and data
            InitCtrls();
            // InitCtrls must run before Data2Dlg so the gravity box has its unit type before the
            // stored value is loaded into it.
            Data2Dlg();
        }

        private void btnSI_Click(object sender, EventArgs e)
        {
            DBAdapter docAdp = DBAdapter.GetDocPoint();
            if (!docAdp.isConnectDB())
                return;

            // SI here pairs N with mm; the label defaults of tonf and mm only hold until InitCtrls
            // runs on load.
            _unitIndex.nBase_Force = D_UNITSYS_FORCE._INDEX_N;
            _unitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_MM;
            // Writes the unit index straight to the project database when clicked, so the unit
            // change is stored even if the dialog is closed without OK.
            docAdp.mainAdapter.SetUnitIndexCurrent(_unitIndex, true);
        }

        private void btnCGS_Click(object sender, EventArgs e)
        {
            DBAdapter docAdp = DBAdapter.GetDocPoint();
            if (!docAdp.isConnectDB())
                return;

            // CGS pairs kg with cm; after an SI click, pressing CGS changes force from N to KG and
            // length from MM to CM and leaves time as it was.
            _unitIndex.nBase_Force = D_UNITSYS_FORCE._INDEX_KG;
            _unitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_CM;
            docAdp.mainAdapter.SetUnitIndexCurrent(_unitIndex, true);
        }

        private void btnEnglish_Click(object sender, EventArgs e)
        {
            DBAdapter docAdp = DBAdapter.GetDocPoint();
            if (!docAdp.isConnectDB())
                return;

            // US pairs lbf with ft.
            _unitIndex.nBase_Force = D_UNITSYS_FORCE._INDEX_LBF;
            _unitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_FT;
            docAdp.mainAdapter.SetUnitIndexCurrent(_unitIndex, true);
        }

        private void btnDefine_Click(object sender, EventArgs e)
        {
            // The custom unit dialog is modal and owned by this form; its result is not read here.
            UnitSystem dlg = new UnitSystem();
            // Centers the dialog on the screen with zero offsets, not on this form.
            dlg.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
            dlg.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            dlg.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open when the database is not connected or the save fails, so OK
            // never closes with unsaved values.
            if (!Dlg2Data())
                return;

            // Setting OK lets the caller of ShowDialog tell a saved close apart from a cancelled
            // one.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnProjectInformations_Click(object sender, EventArgs e)
        {
            // Opened modally over this dialog on the same pattern as the custom unit dialog; its
            // result is not read.
            ProjectInformation dlg = new ProjectInformation();
            dlg.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The adapter is fetched on each request rather than kept, so help follows whichever
            // document is current.
            DBAdapter docAdp = DBAdapter.GetDocPoint();
            // Help is forwarded only when a project database is connected and the main form
            // exists; otherwise the request is ignored.
            if (docAdp.isConnectDB())
                docAdp.CtrlManager.FormMain?.ExecuteOnlineHelp(sender, hlpevent);
        }
    } //class InitialParameterFLIP
} //namespace CymeVio
