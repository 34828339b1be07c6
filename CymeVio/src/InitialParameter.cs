/*
 * Connects a modal form to the analysis database returned by DBAdapter.GetDocPoint. On Load,
 * InitCtrls binds every unit label and input box to its unit type, and then Data2Dlg fills the
 * boxes from GetInip. OK calls Dlg2Data, which writes a new record through AddInip and lets the
 * form close only when that succeeds. The SI, CGS and US buttons change the force and length bases
 * in the shared _unitIndex and apply them with SetUnitIndexCurrent. Other buttons open the
 * user-defined unit and project information dialogs modally, and help requests are forwarded to
 * the main form.
 */
namespace CymeVio
{
    using GTS2D_adp;
    using gdbAdapter;
    using MLib;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal dialog that reads and writes the initial gravity, water unit weight and temperature
    /// and switches the current unit system of the open analysis database.
    /// </summary>
    public class InitialParameter : SFormBase
    {
        /// <summary>
        /// Stays null until InitializeComponent runs, which is why Dispose checks it before
        /// disposing the UnitText and UnitLable controls created with it.
        /// </summary>
        private IContainer components = null;

        private Button btnOK;
        private UnitText txtInitialTemperature;
        private UnitText txtWaterWeightDensity;
        private UnitText txtGroundAcceleration;
        private Button btnProjectInformations;
        private GroupBox grpUnitSystem;
        private Label label1;
        private Label label2;
        private UnitLable lblForce;
        private UnitLable lblTime;
        private UnitLable lblLength;
        private Button btnUserDefine;
        private Label label3;
        private Button btnEnglishUnit;
        private Button btnCGSUnit;
        private Button btnSIUnit;
        private GroupBox grpParameter;
        private UnitLable lblInitialTemperature;
        private UnitLable lblWaterWeightDensity;
        private UnitLable lblGroundAcceleration;
        private Label label6;
        private Label label5;
        private Label label4;
        /// <summary>
        /// Holds the force and length bases passed to SetUnitIndexCurrent; this form never reads it
        /// back from the database.
        /// </summary>
        private D_UNIT_INDEX _unitIndex;
        /// <summary>
        /// Internal, so it can be read elsewhere in the assembly; only Data2Dlg and Dlg2Data assign
        /// it.
        /// </summary>
        internal double _initTemperature = 0.0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            btnOK = new Button();
            btnProjectInformations = new Button();
            grpUnitSystem = new GroupBox();
            lblTime = new UnitLable(components);
            lblLength = new UnitLable(components);
            lblForce = new UnitLable(components);
            btnUserDefine = new Button();
            btnEnglishUnit = new Button();
            btnCGSUnit = new Button();
            btnSIUnit = new Button();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            grpParameter = new GroupBox();
            txtInitialTemperature = new UnitText(components);
            txtWaterWeightDensity = new UnitText(components);
            txtGroundAcceleration = new UnitText(components);
            lblInitialTemperature = new UnitLable(components);
            lblWaterWeightDensity = new UnitLable(components);
            lblGroundAcceleration = new UnitLable(components);
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            grpUnitSystem.SuspendLayout();
            grpParameter.SuspendLayout();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(252, 212);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "확인";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnProjectInformations
            // 
            btnProjectInformations.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnProjectInformations.Location = new System.Drawing.Point(12, 212);
            btnProjectInformations.Name = "btnProjectInformations";
            btnProjectInformations.Size = new System.Drawing.Size(158, 23);
            btnProjectInformations.TabIndex = 3;
            btnProjectInformations.Text = "프로젝트 정보 ...";
            btnProjectInformations.UseVisualStyleBackColor = true;
            btnProjectInformations.Click += new EventHandler(btnProjectInformations_Click);
            // 
            // grpUnitSystem
            // 
            grpUnitSystem.Controls.Add(lblTime);
            grpUnitSystem.Controls.Add(lblLength);
            grpUnitSystem.Controls.Add(lblForce);
            grpUnitSystem.Controls.Add(btnUserDefine);
            grpUnitSystem.Controls.Add(btnEnglishUnit);
            grpUnitSystem.Controls.Add(btnCGSUnit);
            grpUnitSystem.Controls.Add(btnSIUnit);
            grpUnitSystem.Controls.Add(label3);
            grpUnitSystem.Controls.Add(label2);
            grpUnitSystem.Controls.Add(label1);
            grpUnitSystem.Location = new System.Drawing.Point(12, 12);
            grpUnitSystem.Name = "grpUnitSystem";
            grpUnitSystem.Size = new System.Drawing.Size(315, 80);
            grpUnitSystem.TabIndex = 1;
            grpUnitSystem.TabStop = false;
            grpUnitSystem.Text = "단위계";
            // 
            // lblTime
            // 
            lblTime.BorderStyle = BorderStyle.Fixed3D;
            lblTime.Location = new System.Drawing.Point(264, 16);
            lblTime.Name = "lblTime";
            lblTime.Size = new System.Drawing.Size(46, 19);
            lblTime.TabIndex = 5;
            lblTime.Text = "hour";
            lblTime.TextAlign = ContentAlignment.MiddleCenter;
            lblTime.UnitType = D_UNITSYS._ANY;
            // 
            // lblLength
            // 
            lblLength.BorderStyle = BorderStyle.Fixed3D;
            lblLength.Location = new System.Drawing.Point(160, 16);
            lblLength.Name = "lblLength";
            lblLength.Size = new System.Drawing.Size(46, 19);
            lblLength.TabIndex = 3;
            lblLength.Text = "mm";
            lblLength.TextAlign = ContentAlignment.MiddleCenter;
            lblLength.UnitType = D_UNITSYS._ANY;
            // 
            // lblForce
            // 
            lblForce.BorderStyle = BorderStyle.Fixed3D;
            lblForce.Location = new System.Drawing.Point(47, 17);
            lblForce.Name = "lblForce";
            lblForce.Size = new System.Drawing.Size(47, 19);
            lblForce.TabIndex = 1;
            lblForce.Text = "tonf";
            lblForce.TextAlign = ContentAlignment.MiddleCenter;
            lblForce.UnitType = D_UNITSYS._ANY;
            // 
            // btnUserDefine
            // 
            btnUserDefine.Location = new System.Drawing.Point(180, 45);
            btnUserDefine.Name = "btnUserDefine";
            btnUserDefine.Size = new System.Drawing.Size(130, 23);
            btnUserDefine.TabIndex = 9;
            btnUserDefine.Text = "사용자 정의 ...";
            btnUserDefine.UseVisualStyleBackColor = true;
            btnUserDefine.Click += new EventHandler(btnDefine_Click);
            // 
            // btnEnglishUnit
            // 
            btnEnglishUnit.Location = new System.Drawing.Point(122, 45);
            btnEnglishUnit.Name = "btnEnglishUnit";
            btnEnglishUnit.Size = new System.Drawing.Size(52, 23);
            btnEnglishUnit.TabIndex = 8;
            btnEnglishUnit.Text = "US";
            btnEnglishUnit.UseVisualStyleBackColor = true;
            btnEnglishUnit.Click += new EventHandler(btnEnglish_Click);
            // 
            // btnCGSUnit
            // 
            btnCGSUnit.Location = new System.Drawing.Point(64, 45);
            btnCGSUnit.Name = "btnCGSUnit";
            btnCGSUnit.Size = new System.Drawing.Size(52, 23);
            btnCGSUnit.TabIndex = 7;
            btnCGSUnit.Text = "CGS";
            btnCGSUnit.UseVisualStyleBackColor = true;
            btnCGSUnit.Click += new EventHandler(btnCGS_Click);
            // 
            // btnSIUnit
            // 
            btnSIUnit.Location = new System.Drawing.Point(6, 45);
            btnSIUnit.Name = "btnSIUnit";
            btnSIUnit.Size = new System.Drawing.Size(52, 23);
            btnSIUnit.TabIndex = 6;
            btnSIUnit.Text = "SI";
            btnSIUnit.UseVisualStyleBackColor = true;
            btnSIUnit.Click += new EventHandler(btnSI_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(113, 20);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 12);
            label3.TabIndex = 2;
            label3.Text = "길이";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(226, 20);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 12);
            label2.TabIndex = 4;
            label2.Text = "시간";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(17, 12);
            label1.TabIndex = 0;
            label1.Text = "힘";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // grpParameter
            // 
            grpParameter.Controls.Add(txtInitialTemperature);
            grpParameter.Controls.Add(txtWaterWeightDensity);
            grpParameter.Controls.Add(txtGroundAcceleration);
            grpParameter.Controls.Add(lblInitialTemperature);
            grpParameter.Controls.Add(lblWaterWeightDensity);
            grpParameter.Controls.Add(lblGroundAcceleration);
            grpParameter.Controls.Add(label6);
            grpParameter.Controls.Add(label5);
            grpParameter.Controls.Add(label4);
            grpParameter.Location = new System.Drawing.Point(12, 98);
            grpParameter.Name = "grpParameter";
            grpParameter.Size = new System.Drawing.Size(315, 106);
            grpParameter.TabIndex = 2;
            grpParameter.TabStop = false;
            grpParameter.Text = "초기변수";
            // 
            // txtInitialTemperature
            // 
            txtInitialTemperature.Location = new System.Drawing.Point(136, 74);
            txtInitialTemperature.Name = "txtInitialTemperature";
            txtInitialTemperature.Size = new System.Drawing.Size(100, 21);
            txtInitialTemperature.TabIndex = 7;
            txtInitialTemperature.Text = "0";
            txtInitialTemperature.TextAlign = HorizontalAlignment.Right;
            txtInitialTemperature.TransValue = true;
            txtInitialTemperature.UnitType = D_UNITSYS._ANY;
            txtInitialTemperature.UnitValue = 0;
            txtInitialTemperature.valueTypeDouble = true;
            // 
            // txtWaterWeightDensity
            // 
            txtWaterWeightDensity.Location = new System.Drawing.Point(136, 47);
            txtWaterWeightDensity.Name = "txtWaterWeightDensity";
            txtWaterWeightDensity.Size = new System.Drawing.Size(100, 21);
            txtWaterWeightDensity.TabIndex = 4;
            txtWaterWeightDensity.Text = "0";
            txtWaterWeightDensity.TextAlign = HorizontalAlignment.Right;
            txtWaterWeightDensity.TransValue = true;
            txtWaterWeightDensity.UnitType = D_UNITSYS._ANY;
            txtWaterWeightDensity.UnitValue = 0;
            txtWaterWeightDensity.valueTypeDouble = true;
            // 
            // txtGroundAcceleration
            // 
            txtGroundAcceleration.Location = new System.Drawing.Point(136, 20);
            txtGroundAcceleration.Name = "txtGroundAcceleration";
            txtGroundAcceleration.Size = new System.Drawing.Size(100, 21);
            txtGroundAcceleration.TabIndex = 1;
            txtGroundAcceleration.Text = "0";
            txtGroundAcceleration.TextAlign = HorizontalAlignment.Right;
            txtGroundAcceleration.TransValue = true;
            txtGroundAcceleration.UnitType = D_UNITSYS._ANY;
            txtGroundAcceleration.UnitValue = 0;
            txtGroundAcceleration.valueTypeDouble = true;
            // 
            // lblInitialTemperature
            // 
            lblInitialTemperature.AutoSize = true;
            lblInitialTemperature.Location = new System.Drawing.Point(242, 78);
            lblInitialTemperature.Name = "lblInitialTemperature";
            lblInitialTemperature.Size = new System.Drawing.Size(25, 12);
            lblInitialTemperature.TabIndex = 8;
            lblInitialTemperature.Text = "[T]";
            lblInitialTemperature.UnitType = D_UNITSYS._ANY;
            // 
            // lblWaterWeightDensity
            // 
            lblWaterWeightDensity.AutoSize = true;
            lblWaterWeightDensity.Location = new System.Drawing.Point(242, 51);
            lblWaterWeightDensity.Name = "lblWaterWeightDensity";
            lblWaterWeightDensity.Size = new System.Drawing.Size(65, 12);
            lblWaterWeightDensity.TabIndex = 5;
            lblWaterWeightDensity.Text = "tonf/mm^3";
            lblWaterWeightDensity.UnitType = D_UNITSYS._ANY;
            // 
            // lblGroundAcceleration
            // 
            lblGroundAcceleration.AutoSize = true;
            lblGroundAcceleration.Location = new System.Drawing.Point(242, 24);
            lblGroundAcceleration.Name = "lblGroundAcceleration";
            lblGroundAcceleration.Size = new System.Drawing.Size(66, 12);
            lblGroundAcceleration.TabIndex = 2;
            lblGroundAcceleration.Text = "mm/sec^2";
            lblGroundAcceleration.UnitType = D_UNITSYS._ANY;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(6, 74);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(129, 21);
            label6.TabIndex = 6;
            label6.Text = "초기온도";
            label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(6, 47);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(129, 21);
            label5.TabIndex = 3;
            label5.Text = "물의 단위중량";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(6, 20);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(129, 21);
            label4.TabIndex = 0;
            label4.Text = "중력가속도";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // InitialParameter
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(339, 247);
            Controls.Add(grpParameter);
            Controls.Add(grpUnitSystem);
            Controls.Add(btnProjectInformations);
            Controls.Add(btnOK);
            Name = "InitialParameter";
            StartPosition = FormStartPosition.CenterParent;
            Text = "초기변수 정의";
            Load += new EventHandler(OnLoadForm);
            grpUnitSystem.ResumeLayout(false);
            grpUnitSystem.PerformLayout();
            grpParameter.ResumeLayout(false);
            grpParameter.PerformLayout();
            HelpRequested += new HelpEventHandler(OnHelpRequested);
            ResumeLayout(false);
        }

        public InitialParameter()
        {
            InitializeComponent();
            // Called after InitializeComponent so the localized texts replace the designer's fixed
            // Korean strings.
            ApplyLanguage();
            // Created once per dialog and reused by every unit-system button rather than read from
            // the database first.
            _unitIndex = new D_UNIT_INDEX(true);            
            // All three input boxes get the same ShowOriginalValue setting before Load assigns
            // their unit types and values.
            txtGroundAcceleration.ShowOriginalValue(true);
            txtWaterWeightDensity.ShowOriginalValue(true);
            txtInitialTemperature.ShowOriginalValue(true);
        }

        protected override void ApplyLanguage()
        {
            btnOK.Text = TM._LS("IDS_OK");
            btnProjectInformations.Text = TM._LS("IDS_CMD_INITPARAM_PREJECT_INFO") + "...";
            grpUnitSystem.Text = TM._LS("IDS_UNITSYSTEM");
            btnUserDefine.Text = TM._LS("IDS_USER_DEFINE") + " ...";
            label3.Text = TM._LS("IDS_LENGTH");
            label2.Text = TM._LS("IDS_TIME");
            label1.Text = TM._LS("IDS_FORCE");
            grpParameter.Text = TM._LS("IDS_CMD_INITPARAM_INIT_PARAM");
            label6.Text = TM._LS("IDS_CMD_INITPARAM_INIT_TEMP");
            label5.Text = TM._LS("IDS_CMD_INITPARAM_SPEC_WEIGHT");
            label4.Text = TM._LS("IDS_CMD_INITPARAM_G");
            // Passes "US" as well as the resource key, so the button gets a fixed text even when
            // no translation is found.
            btnEnglishUnit.Text = TM._LS("US", "IDS_CMD_INITPARAM_USUNIT");
            this.Text = TM._LS("IDS_CMD_INITPARAM");
        }

        /// <summary>
        /// The three top labels show only the base force, length and time units. Each input box and
        /// the label beside it share one derived unit type.
        /// </summary>
        public override void InitCtrls()
        {
            // 단위계 표현 (lable)
            lblForce.SetUnitType(D_UNITSYS._FORCE);
            lblLength.SetUnitType(D_UNITSYS._LENGTH);
            lblTime.SetUnitType(D_UNITSYS._TIME);

            // 입력 text
            txtGroundAcceleration.SetUnitType(D_UNITSYS._GRAVITY);
            // Each box and its label must get the same unit type, or the number and the unit shown
            // beside it would disagree.
            lblGroundAcceleration.SetUnitType(D_UNITSYS._GRAVITY);

            txtWaterWeightDensity.SetUnitType(D_UNITSYS._DENSITY);
            lblWaterWeightDensity.SetUnitType(D_UNITSYS._DENSITY);

            txtInitialTemperature.SetUnitType(D_UNITSYS._TEMPER);
            lblInitialTemperature.SetUnitType(D_UNITSYS._TEMPER);
        }

        // Data to Dialog
        public override void Data2Dlg()
        {
            // 해석 DB가 연결되어 있는지 확인합니다.
            DBAdapter pAdapter = DBAdapter.GetDocPoint();
            // Every database action in this dialog first checks the connection and silently does
            // nothing when it is absent.
            if (!pAdapter.isConnectDB())
                return;

            T_INIP_CS sPara = new T_INIP_CS();
            // On a failed read the text boxes keep their designer default of 0 and are not cleared
            // or flagged.
            if (!pAdapter.mainAdapter.GetInip(sPara))
                return;

            txtGroundAcceleration.SetValue(sPara.dGravity);
			txtInitialTemperature.SetValue(sPara.dInitTemp);
			txtWaterWeightDensity.SetValue(sPara.dWaterWeightDensity);

			// Caches the stored initial temperature so other code can read it without a database
			// round trip; left at 0.0 when the database is not connected or GetInip fails.
			_initTemperature = sPara.dInitTemp;
        }

        // Dialog to Data
        public override bool Dlg2Data()
        {
            // 해석 DB가 연결되어 있는지 확인합니다.
            DBAdapter pAdapter = DBAdapter.GetDocPoint();
            if (!pAdapter.isConnectDB())
                return false;

            // A fresh record holds only these three values and is passed whole to AddInip, so any
            // other field of T_INIP_CS goes in at its default.
            T_INIP_CS sPara = new T_INIP_CS();
            sPara.dGravity = txtGroundAcceleration.GetValue();
			// Keeps _initTemperature equal to the value just written, so it matches what was saved
			// even if AddInip then fails and the dialog stays open.
			sPara.dInitTemp = _initTemperature = txtInitialTemperature.GetValue();
			sPara.dWaterWeightDensity = txtWaterWeightDensity.GetValue();
			// The result of AddInip becomes the result of Dlg2Data, which btnOK_Click uses to
			// decide whether to close.
			if (!pAdapter.mainAdapter.AddInip(sPara))
                return false;

			return true;
		}

		private void OnLoadForm(object sender, EventArgs e)
        {
            // Unit types must be set before Data2Dlg fills the boxes, so values are shown and
            // labelled in the current unit system.
            InitCtrls();
            Data2Dlg();
        }

        private void btnSI_Click(object sender, EventArgs e)
        {
            // 해석 DB가 연결되어 있는지 확인합니다.
            DBAdapter pAdapter = DBAdapter.GetDocPoint();
            if (!pAdapter.isConnectDB())
                return;

            // Each unit-system button writes to the shared _unitIndex, so pressing SI, CGS and US
            // in turn simply overwrites the same two fields.
            _unitIndex.nBase_Force = D_UNITSYS_FORCE._INDEX_N;
            // Example: pressing CGS and then SI leaves force at N and length at MM, with the time
            // base unchanged since construction.
            _unitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_MM;
            // Only the force and length bases change here; the time base and any other fields keep
            // whatever _unitIndex already holds, including choices from an earlier button press.
            pAdapter.mainAdapter.SetUnitIndexCurrent(_unitIndex, true);
        }

        /// <summary>
        /// Same steps as btnSI_Click, but with the KG force index and the CM length index.
        /// </summary>
        private void btnCGS_Click(object sender, EventArgs e)
        {
            // 해석 DB가 연결되어 있는지 확인합니다.
            DBAdapter pAdapter = DBAdapter.GetDocPoint();
            if (!pAdapter.isConnectDB())
                return;

            _unitIndex.nBase_Force = D_UNITSYS_FORCE._INDEX_KG;
            _unitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_CM;
            pAdapter.mainAdapter.SetUnitIndexCurrent(_unitIndex, true);
        }

        /// <summary>
        /// Pairs the LBF force index with the FT length index; the same _unitIndex object is passed
        /// again, so the time base still carries over.
        /// </summary>
        private void btnEnglish_Click(object sender, EventArgs e)
        {
            // 해석 DB가 연결되어 있는지 확인합니다.
            DBAdapter pAdapter = DBAdapter.GetDocPoint();
            if (!pAdapter.isConnectDB())
                return;

            _unitIndex.nBase_Force = D_UNITSYS_FORCE._INDEX_LBF;
            _unitIndex.nBase_Length = D_UNITSYS_LENGTH._INDEX_FT;
            pAdapter.mainAdapter.SetUnitIndexCurrent(_unitIndex, true);
        }

        private void btnDefine_Click(object sender, System.EventArgs e)
        {
            UnitSystem dlg = new UnitSystem();
            // The user-defined unit dialog is modal, and this form does not reload its values
            // after it closes.
            dlg.SetInitPos();
            dlg.ShowDialog(this);
            // Disposed explicitly because a form shown with ShowDialog is only hidden when it
            // closes, not disposed.
            dlg.Dispose();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open with no message when the database is disconnected or the save
            // fails.
            if (!Dlg2Data())
                return;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnProjectInformations_Click(object sender, EventArgs e)
        {
            // Opened modally with this form as owner; nothing is read back from it afterwards.
            ProjectInformation dlg = new ProjectInformation();
            dlg.SetInitPos();
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        /// <summary>
        /// Attached to HelpRequested in InitializeComponent; sender and the event arguments are
        /// passed through unchanged.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter pAdapter = DBAdapter.GetDocPoint();
            // Help is shown only when the database is connected and the main form exists;
            // otherwise the request is ignored.
            if (pAdapter.isConnectDB() && pAdapter.CtrlManager.FormMain != null)
                pAdapter.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
