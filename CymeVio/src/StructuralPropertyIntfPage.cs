/*
 * A user control that edits interface stiffness and friction-strength settings, moving values
 * between its controls and the parent form's CurIntfData record. On load it sets unit types and
 * combo items, fills the controls from CurIntfData, and then sets which controls are enabled.
 * UpdateData works in both directions: a get reads the controls into CurIntfData and hands it
 * back, and a set stores the given record on the parent and then refills the controls. Enabling
 * cascades: nonlinearity index 0 enables the friction controls, which then apply the dilatancy and
 * tension cut-off rules, and tension cut-off in turn applies the mode-II rule. Language updates
 * reach the control through ObserverLanguage and reapply the captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
	/// <summary>
	/// Intf Property
	/// </summary>
	public class StructuralPropertyIntfPage : System.Windows.Forms.UserControl, ObserverLanguage
	{	
		/// <summary>
		/// Owner whose CurIntfData every data method reads and writes, so those methods need the
		/// constructor that takes a parent.
		/// </summary>
		private StructuralPropertyForm _parentForm = null;

        /// <summary>
        /// Container that receives each UnitText and UnitLable in InitializeComponent, so Dispose
        /// releases them with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpStiffness;
        /// <summary>
        /// Each quantity uses a caption, a UnitText and a UnitLable, and InitCtrls gives the text
        /// and unit controls the same unit type.
        /// </summary>
        private UnitLable untFrictionAngle;
        private UnitText txtFrictionAngle;
        private System.Windows.Forms.Label lblFrictionAngle;
        private UnitLable untCohesion;
        private UnitText txtCohesion;
        private System.Windows.Forms.Label lblCohesion;
        private UnitLable untShearStiff;
        private UnitText txtShearStiff;
        private System.Windows.Forms.Label lblShearStiff;
        private UnitLable untNormalStiff;
        private UnitText txtNormalStiff;
        private System.Windows.Forms.Label lblNormalStiff;
        private System.Windows.Forms.Label lblMode2Model;
        private UnitLable untTensileStrength;
        private UnitText txtTensileStrength;
        private System.Windows.Forms.Label lblTensileStrength;
        private System.Windows.Forms.CheckBox chkTensionCutOff;
        private UnitLable untDilatancyAngle;
        private UnitText txtDilatancyAngle;
        private System.Windows.Forms.CheckBox chkDilatancyAngle;
        private UnitLable untReduceShearStiff;
        private UnitText txtReduceShearStiff;
        private System.Windows.Forms.Label lblReduceShearStiff;
        private System.Windows.Forms.ComboBox cmbMode2Model;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbNonl;
        private System.Windows.Forms.Label lblNonl;

		#region Constructor
		public StructuralPropertyIntfPage()
		{
            _parentForm = null;
			InitializeComponent();

			ApplyLanguage();
		}
		public StructuralPropertyIntfPage(StructuralPropertyForm parent)
		{
			_parentForm = parent;
			InitializeComponent();
			ApplyLanguage();
		}
		#endregion Constructor

		#region // Member Functions
		/// <summary>
		/// This is an explicit interface implementation, so it can only be called through an
		/// ObserverLanguage reference.
		/// </summary>
		void ObserverLanguage.LangUpdate()
		{
			ApplyLanguage();
		}

		private void ApplyLanguage()
		{
			// Suspending layout makes the caption changes trigger only one relayout, when
			// ResumeLayout and PerformLayout run at the end.
			this.grpStiffness.SuspendLayout();
			this.SuspendLayout();
			this.grpStiffness.Text = "IDS_SWX_COMM_STIFFNESS"._LS();       /*강성*/
			this.lblReduceShearStiff.Text = "IDS_CMD_SPRO_SHEAR_STRENTH_DROP"._LS();       /*전단강도감소(Drop Strength)*/
			this.lblMode2Model.Text = "IDS_CMD_SPRO_MODE_TWO_MODEL"._LS();      	 /* 모드-II 모델 */
			this.lblTensileStrength.Text = "IDS_CMD_GMAT_STRENGTH_TENSILE"._LS();      	 /* 인장강도(Tensile Strength) */
			this.chkTensionCutOff.Text = "IDS_CMD_SPRO_CUTTING_TENSILE"._LS();      	 /* 인장 절삭(Tension Cut-Off) */
			this.chkDilatancyAngle.Text = "IDS_CMD_GMAT_EXPANSION_ANGLE"._LS();      	 /* 팽창각 */
			this.lblFrictionAngle.Text = "IDS_CMD_GMAT_FRICTION_ANGLE_INSIDE"._LS();      	 /* 내부마찰각 */
			// The symbol suffixes such as (C), (Kt) and (Kn) are fixed and are not taken from the
			// localized strings.
			this.lblCohesion.Text = "IDS_CMD_GMAT_COHESION"._LS() + " (C)";            /* 점착력 */
			this.lblShearStiff.Text = "IDS_CMD_SPRO_SHEAR_STRENTH_COFF"._LS() + " (Kt)";        /* 전단강성계수 */
			this.lblNormalStiff.Text = "IDS_CMD_SPRO_VERTICAL_STIFFNESS_COFF"._LS() + " (Kn)";       /* 수직강성계수 */
			this.lblNonl.Text = "IDS_CMD_INTERFACE_NONLINEARITY"._LS();       /* 인터페이스 비선형성 */

            this.grpStiffness.ResumeLayout(false);
            this.grpStiffness.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Data Get Set, 다른 대화상자 진입시 데이터 초기화 처리
        /// true, Get(대화상자 -> 전역데이터)(전역데이터 변경 발생)
        /// false Set(전역데이터 -> 대화상자 초기화)
        /// </summary>
        /// <param name="isGet"></param>
        internal void UpdateData(ref T_SPRO_INTF_CS intf, bool isGet)
        {
            // The intf parameter is passed by ref so that a get can replace the caller's variable
            // with the parent's current record.
            if (isGet)
            {
                Dlg2Data();
                // This line runs after Dlg2Data, so intf receives the values just read from the
                // controls.
                intf = _parentForm.CurIntfData;
            }
            else
            {
                // The record is stored before Data2Dlg runs because Data2Dlg reads only from the
                // parent's CurIntfData.
                _parentForm.CurIntfData = intf;
                Data2Dlg();
            }
        }

        /// <summary>
        /// 대화상자 -> 전역데이터
        /// </summary>
        public bool Dlg2Data()
        {
            // Initialize resets the record first, so when nonlinearity is not 0 the
            // friction-related fields keep the values that Initialize gives them.
            _parentForm.CurIntfData.Initialize();

            _parentForm.CurIntfData.nNonlLinear = this.cmbNonl.SelectedIndex;
            _parentForm.CurIntfData.dNormalStiff = this.txtNormalStiff.GetValue();
            _parentForm.CurIntfData.dShearStiff = this.txtShearStiff.GetValue();

            // The friction and strength values are read only for combo index 0, the first item
            // added in InitCtrls.
            if (_parentForm.CurIntfData.nNonlLinear == 0)
            {
                _parentForm.CurIntfData.dCohesion = this.txtCohesion.GetValue();
                _parentForm.CurIntfData.dFrictionAngle = this.txtFrictionAngle.GetValue();
                _parentForm.CurIntfData.bDilatancyAngle = this.chkDilatancyAngle.Checked;
                // When the dilatancy box is unchecked, the dilatancy angle follows the friction
                // angle. For example, a friction angle of 30 stores a dilatancy angle of 30,
                // whatever the text box shows.
                if (_parentForm.CurIntfData.bDilatancyAngle)
                    _parentForm.CurIntfData.dDilatancyAngle = this.txtDilatancyAngle.GetValue();
                else
                    _parentForm.CurIntfData.dDilatancyAngle = _parentForm.CurIntfData.dFrictionAngle;
                _parentForm.CurIntfData.bTensionCutOff = this.chkTensionCutOff.Checked;
                _parentForm.CurIntfData.dTensileStrength = this.txtTensileStrength.GetValue();
                // Index 0 of cmbMode2Model is the brittle item, so it maps to true and index 1
                // maps to false.
                _parentForm.CurIntfData.bBrittle = ((this.cmbMode2Model.SelectedIndex) == 0 ? true : false);
                _parentForm.CurIntfData.dReduceShearStiff = this.txtReduceShearStiff.GetValue();
            }
            // The method returns true on every path.
            return true;
        }

        /// <summary>
        /// 전역데이터 -> 대화상자
        /// </summary>
        public void Data2Dlg()
        {
            // Setting SelectedIndex requires the items that InitCtrls adds, and a changed index
            // raises cmbNonlSelChanged while the controls are still being filled.
            this.cmbNonl.SelectedIndex = _parentForm.CurIntfData.nNonlLinear;
            this.txtNormalStiff.SetValue(_parentForm.CurIntfData.dNormalStiff);
            this.txtShearStiff.SetValue(_parentForm.CurIntfData.dShearStiff);
            this.txtCohesion.SetValue(_parentForm.CurIntfData.dCohesion);
            this.txtFrictionAngle.SetValue(_parentForm.CurIntfData.dFrictionAngle);
            // A changed Checked value raises CheckedChanged. While the box is unchecked,
            // ChangeDilatancyAngle overwrites the dilatancy text with the friction angle.
            this.chkDilatancyAngle.Checked = _parentForm.CurIntfData.bDilatancyAngle;
            this.txtDilatancyAngle.SetValue(_parentForm.CurIntfData.dDilatancyAngle);
            this.chkTensionCutOff.Checked = _parentForm.CurIntfData.bTensionCutOff;
            this.txtTensileStrength.SetValue(_parentForm.CurIntfData.dTensileStrength);
            this.cmbMode2Model.SelectedIndex = (_parentForm.CurIntfData.bBrittle ? 0 : 1);
            this.txtReduceShearStiff.SetValue(_parentForm.CurIntfData.dReduceShearStiff);

            // This call applies the enable rules even when no handler fired because an index or
            // check state did not change.
            ChangeNonlLinear();
        }


        /// <summary>
        /// The order of the items fixes what each index means. Calling this more than once would
        /// add the items again.
        /// </summary>
        public void InitCtrls()
        {
            this.untFrictionAngle.SetUnitType(D_UNITSYS._DEGREE);  // [deg]
            this.txtFrictionAngle.SetUnitType(D_UNITSYS._DEGREE);  // [deg]

            this.untCohesion.SetUnitType(D_UNITSYS._ELAST);        // [tonf/mm^2]
            this.txtCohesion.SetUnitType(D_UNITSYS._ELAST);        // [tonf/mm^2]

            this.untShearStiff.SetUnitType(D_UNITSYS._DENSITY);    // [tonf/mm^3]
            this.txtShearStiff.SetUnitType(D_UNITSYS._DENSITY);    // [tonf/mm^3]

            this.untNormalStiff.SetUnitType(D_UNITSYS._DENSITY);   // [tonf/mm^3]
            this.txtNormalStiff.SetUnitType(D_UNITSYS._DENSITY);   // [tonf/mm^3]

            this.untTensileStrength.SetUnitType(D_UNITSYS._ELAST); // [tonf/mm^2]
            this.txtTensileStrength.SetUnitType(D_UNITSYS._ELAST); // [tonf/mm^2]

            this.untDilatancyAngle.SetUnitType(D_UNITSYS._DEGREE); // [deg]
            this.txtDilatancyAngle.SetUnitType(D_UNITSYS._DEGREE); // [deg]

            // The shear-strength drop uses the same unit type as the stiffnesses, while its
            // designer caption shows tonf/mm^2.
            this.untReduceShearStiff.SetUnitType(D_UNITSYS._DENSITY);
            this.txtReduceShearStiff.SetUnitType(D_UNITSYS._DENSITY);
            
            this.cmbMode2Model.Items.AddRange(new object[] { "IDS_CMD_SPRO_BRITTLE"._LS(),
															"IDS_CMD_SPRO_KEEP_UNIFORM_SHEAR"._LS()});               /*취성,일정한전단유지*/

            this.cmbNonl.Items.AddRange(new object[] { "Coulomb Friction"._LSX(),
															"IDS_NONE"._LS()});
        }

        private void ChangeDilatancyAngle()
        {
            // An unchecked box means automatic mode: the dilatancy angle copies the friction angle
            // and cannot be edited.
            bool bEnableAuto = !this.chkDilatancyAngle.Checked;
            if (bEnableAuto)
            {
                double dDilatangy = this.txtFrictionAngle.GetValue();
                this.txtDilatancyAngle.SetValue(dDilatangy);
            }
            this.txtDilatancyAngle.ReadOnly = bEnableAuto;
        }

        private void ChangeTensionCutOff()
        {
            this.lblTensileStrength.Enabled = this.chkTensionCutOff.Checked;
            this.txtTensileStrength.Enabled = this.chkTensionCutOff.Checked;
            this.untTensileStrength.Enabled = this.chkTensionCutOff.Checked;
            this.lblMode2Model.Enabled = this.chkTensionCutOff.Checked;
            this.cmbMode2Model.Enabled = this.chkTensionCutOff.Checked;

            // The mode-II rule also depends on the cut-off box, so it is applied again here.
            ChangeMode2Model();
        }

        private void ChangeMode2Model()
        {
            int nMode2Model = this.cmbMode2Model.SelectedIndex;
            // The strength drop is editable only for index 1 with cut-off checked. For example,
            // index 0 (brittle) with cut-off checked leaves it disabled.
            this.lblReduceShearStiff.Enabled = nMode2Model == 1 && this.chkTensionCutOff.Checked;
            this.txtReduceShearStiff.Enabled = nMode2Model == 1 && this.chkTensionCutOff.Checked;
            this.untReduceShearStiff.Enabled = nMode2Model == 1 && this.chkTensionCutOff.Checked;
        }

        private void ChangeNonlLinear()
        {
            bool bEnable = (this.cmbNonl.SelectedIndex == 0);
            this.lblCohesion.Enabled = bEnable;
            this.txtCohesion.Enabled = bEnable;
            this.untCohesion.Enabled = bEnable;
            this.lblFrictionAngle.Enabled = bEnable;
            this.txtFrictionAngle.Enabled = bEnable;
            this.untFrictionAngle.Enabled = bEnable;
            this.chkDilatancyAngle.Enabled = bEnable;
            this.txtDilatancyAngle.Enabled = bEnable;
            this.untDilatancyAngle.Enabled = bEnable;
            this.chkTensionCutOff.Enabled = bEnable;
            // Disabling groupBox1 also disables the cut-off, tensile and mode-II controls inside
            // it.
            this.groupBox1.Enabled = bEnable;


            // The sub-rules run only when the group is enabled. If they ran while it was disabled,
            // they could re-enable controls inside it.
            if (bEnable)
            {
                ChangeDilatancyAngle();
                ChangeTensionCutOff();
            }
        }

		#endregion // Member Functions

		#region // Event Functions
		private void OnLoadForm(object sender, EventArgs e)
		{
			// Unit types and combo items must be set before Data2Dlg assigns the combo indexes.
			InitCtrls();
            Data2Dlg();
            DBAdapter pAdp = DBAdapter.GetDocPoint();
            pAdp.isConnectDB();
		}

        private void chkDilatancyAngleChecked(object sender, EventArgs e)
        {
            ChangeDilatancyAngle();
        }

        private void chkTensionCutOffChecked(object sender, EventArgs e)
        {
            ChangeTensionCutOff();
        }

        private void cmbMode2ModelSelChanged(object sender, EventArgs e)
        {
            ChangeMode2Model();
        }

        private void txtFrictionAngleTextChanged(object sender, EventArgs e)
        {
            // While in automatic mode, each edit of the friction angle is mirrored into the
            // dilatancy angle, matching what Dlg2Data stores.
            if (!this.chkDilatancyAngle.Checked)
            {
                double dDilatangy = this.txtFrictionAngle.GetValue();
                this.txtDilatancyAngle.SetValue(dDilatangy);
            }
        }

        private void cmbNonlSelChanged(object sender, EventArgs e)
        {
            // Switching nonlinearity re-applies every dependent enable rule.
            ChangeNonlLinear();
        }

		#endregion // Event Functions

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is disposed only when disposing is true, that is, during an explicit
                // Dispose and not during finalization.
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.grpStiffness = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtReduceShearStiff = new GTS2D_adp.UnitText(this.components);
            this.chkTensionCutOff = new System.Windows.Forms.CheckBox();
            this.untReduceShearStiff = new GTS2D_adp.UnitLable(this.components);
            this.lblTensileStrength = new System.Windows.Forms.Label();
            this.txtTensileStrength = new GTS2D_adp.UnitText(this.components);
            this.lblReduceShearStiff = new System.Windows.Forms.Label();
            this.untTensileStrength = new GTS2D_adp.UnitLable(this.components);
            this.cmbMode2Model = new System.Windows.Forms.ComboBox();
            this.lblMode2Model = new System.Windows.Forms.Label();
            this.untDilatancyAngle = new GTS2D_adp.UnitLable(this.components);
            this.txtDilatancyAngle = new GTS2D_adp.UnitText(this.components);
            this.chkDilatancyAngle = new System.Windows.Forms.CheckBox();
            this.untFrictionAngle = new GTS2D_adp.UnitLable(this.components);
            this.txtFrictionAngle = new GTS2D_adp.UnitText(this.components);
            this.lblFrictionAngle = new System.Windows.Forms.Label();
            this.untCohesion = new GTS2D_adp.UnitLable(this.components);
            this.txtCohesion = new GTS2D_adp.UnitText(this.components);
            this.lblCohesion = new System.Windows.Forms.Label();
            this.untShearStiff = new GTS2D_adp.UnitLable(this.components);
            this.txtShearStiff = new GTS2D_adp.UnitText(this.components);
            this.lblShearStiff = new System.Windows.Forms.Label();
            this.untNormalStiff = new GTS2D_adp.UnitLable(this.components);
            this.txtNormalStiff = new GTS2D_adp.UnitText(this.components);
            this.lblNormalStiff = new System.Windows.Forms.Label();
            this.lblNonl = new System.Windows.Forms.Label();
            this.cmbNonl = new System.Windows.Forms.ComboBox();
            this.grpStiffness.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStiffness
            // 
            this.grpStiffness.Controls.Add(this.groupBox1);
            this.grpStiffness.Controls.Add(this.untDilatancyAngle);
            this.grpStiffness.Controls.Add(this.txtDilatancyAngle);
            this.grpStiffness.Controls.Add(this.chkDilatancyAngle);
            this.grpStiffness.Controls.Add(this.untFrictionAngle);
            this.grpStiffness.Controls.Add(this.txtFrictionAngle);
            this.grpStiffness.Controls.Add(this.lblFrictionAngle);
            this.grpStiffness.Controls.Add(this.cmbNonl);
            this.grpStiffness.Controls.Add(this.untCohesion);
            this.grpStiffness.Controls.Add(this.txtCohesion);
            this.grpStiffness.Controls.Add(this.lblCohesion);
            this.grpStiffness.Controls.Add(this.untShearStiff);
            this.grpStiffness.Controls.Add(this.txtShearStiff);
            this.grpStiffness.Controls.Add(this.lblShearStiff);
            this.grpStiffness.Controls.Add(this.untNormalStiff);
            this.grpStiffness.Controls.Add(this.txtNormalStiff);
            this.grpStiffness.Controls.Add(this.lblNonl);
            this.grpStiffness.Controls.Add(this.lblNormalStiff);
            this.grpStiffness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpStiffness.Location = new System.Drawing.Point(0, 0);
            this.grpStiffness.Name = "grpStiffness";
            this.grpStiffness.Size = new System.Drawing.Size(350, 433);
            this.grpStiffness.TabIndex = 0;
            this.grpStiffness.TabStop = false;
            this.grpStiffness.Text = "강성";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtReduceShearStiff);
            this.groupBox1.Controls.Add(this.chkTensionCutOff);
            this.groupBox1.Controls.Add(this.untReduceShearStiff);
            this.groupBox1.Controls.Add(this.lblTensileStrength);
            this.groupBox1.Controls.Add(this.txtTensileStrength);
            this.groupBox1.Controls.Add(this.lblReduceShearStiff);
            this.groupBox1.Controls.Add(this.untTensileStrength);
            this.groupBox1.Controls.Add(this.cmbMode2Model);
            this.groupBox1.Controls.Add(this.lblMode2Model);
            this.groupBox1.Location = new System.Drawing.Point(6, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(338, 114);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // txtReduceShearStiff
            // 
            this.txtReduceShearStiff.Location = new System.Drawing.Point(167, 79);
            this.txtReduceShearStiff.Name = "txtReduceShearStiff";
            this.txtReduceShearStiff.Size = new System.Drawing.Size(94, 21);
            this.txtReduceShearStiff.TabIndex = 23;
            this.txtReduceShearStiff.Text = "0";
            this.txtReduceShearStiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtReduceShearStiff.TransValue = true;
            this.txtReduceShearStiff.UnitType = 0;
            this.txtReduceShearStiff.UnitValue = 0;
            this.txtReduceShearStiff.valueTypeDouble = true;
            // 
            // chkTensionCutOff
            // 
            this.chkTensionCutOff.AutoSize = true;
            this.chkTensionCutOff.Location = new System.Drawing.Point(15, 0);
            this.chkTensionCutOff.Name = "chkTensionCutOff";
            this.chkTensionCutOff.Size = new System.Drawing.Size(76, 16);
            this.chkTensionCutOff.TabIndex = 16;
            this.chkTensionCutOff.Text = "인장 절삭";
            this.chkTensionCutOff.UseVisualStyleBackColor = true;
            this.chkTensionCutOff.CheckedChanged += new System.EventHandler(this.chkTensionCutOffChecked);
            // 
            // untReduceShearStiff
            // 
            this.untReduceShearStiff.AutoSize = true;
            this.untReduceShearStiff.Location = new System.Drawing.Point(264, 84);
            this.untReduceShearStiff.Name = "untReduceShearStiff";
            this.untReduceShearStiff.Size = new System.Drawing.Size(65, 12);
            this.untReduceShearStiff.TabIndex = 24;
            this.untReduceShearStiff.Text = "tonf/mm^2";
            this.untReduceShearStiff.UnitType = 0;
            // 
            // lblTensileStrength
            // 
            this.lblTensileStrength.AutoSize = true;
            this.lblTensileStrength.Location = new System.Drawing.Point(11, 28);
            this.lblTensileStrength.Name = "lblTensileStrength";
            this.lblTensileStrength.Size = new System.Drawing.Size(53, 12);
            this.lblTensileStrength.TabIndex = 17;
            this.lblTensileStrength.Text = "인장강도";
            // 
            // txtTensileStrength
            // 
            this.txtTensileStrength.Location = new System.Drawing.Point(167, 22);
            this.txtTensileStrength.Name = "txtTensileStrength";
            this.txtTensileStrength.Size = new System.Drawing.Size(94, 21);
            this.txtTensileStrength.TabIndex = 18;
            this.txtTensileStrength.Text = "0";
            this.txtTensileStrength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTensileStrength.TransValue = true;
            this.txtTensileStrength.UnitType = 0;
            this.txtTensileStrength.UnitValue = 0;
            this.txtTensileStrength.valueTypeDouble = true;
            // 
            // lblReduceShearStiff
            // 
            this.lblReduceShearStiff.AutoSize = true;
            this.lblReduceShearStiff.Location = new System.Drawing.Point(11, 85);
            this.lblReduceShearStiff.Name = "lblReduceShearStiff";
            this.lblReduceShearStiff.Size = new System.Drawing.Size(77, 12);
            this.lblReduceShearStiff.TabIndex = 22;
            this.lblReduceShearStiff.Text = "전단강도감소";
            // 
            // untTensileStrength
            // 
            this.untTensileStrength.AutoSize = true;
            this.untTensileStrength.Location = new System.Drawing.Point(264, 28);
            this.untTensileStrength.Name = "untTensileStrength";
            this.untTensileStrength.Size = new System.Drawing.Size(65, 12);
            this.untTensileStrength.TabIndex = 19;
            this.untTensileStrength.Text = "tonf/mm^2";
            this.untTensileStrength.UnitType = 0;
            // 
            // cmbMode2Model
            // 
            this.cmbMode2Model.DropDownHeight = 200;
            this.cmbMode2Model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode2Model.FormattingEnabled = true;
            this.cmbMode2Model.IntegralHeight = false;
            this.cmbMode2Model.Location = new System.Drawing.Point(167, 51);
            this.cmbMode2Model.Name = "cmbMode2Model";
            this.cmbMode2Model.Size = new System.Drawing.Size(142, 20);
            this.cmbMode2Model.TabIndex = 21;
            this.cmbMode2Model.SelectedIndexChanged += new System.EventHandler(this.cmbMode2ModelSelChanged);
            // 
            // lblMode2Model
            // 
            this.lblMode2Model.AutoSize = true;
            this.lblMode2Model.Location = new System.Drawing.Point(11, 56);
            this.lblMode2Model.Name = "lblMode2Model";
            this.lblMode2Model.Size = new System.Drawing.Size(69, 12);
            this.lblMode2Model.TabIndex = 20;
            this.lblMode2Model.Text = "모드-II 모델";
            // 
            // untDilatancyAngle
            // 
            this.untDilatancyAngle.AutoSize = true;
            this.untDilatancyAngle.Location = new System.Drawing.Point(270, 174);
            this.untDilatancyAngle.Name = "untDilatancyAngle";
            this.untDilatancyAngle.Size = new System.Drawing.Size(38, 12);
            this.untDilatancyAngle.TabIndex = 16;
            this.untDilatancyAngle.Text = "[deg]";
            this.untDilatancyAngle.UnitType = 0;
            // 
            // txtDilatancyAngle
            // 
            this.txtDilatancyAngle.Location = new System.Drawing.Point(173, 169);
            this.txtDilatancyAngle.Name = "txtDilatancyAngle";
            this.txtDilatancyAngle.Size = new System.Drawing.Size(94, 21);
            this.txtDilatancyAngle.TabIndex = 15;
            this.txtDilatancyAngle.Text = "0";
            this.txtDilatancyAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDilatancyAngle.TransValue = true;
            this.txtDilatancyAngle.UnitType = 0;
            this.txtDilatancyAngle.UnitValue = 0;
            this.txtDilatancyAngle.valueTypeDouble = true;
            // 
            // chkDilatancyAngle
            // 
            this.chkDilatancyAngle.AutoSize = true;
            this.chkDilatancyAngle.Location = new System.Drawing.Point(21, 173);
            this.chkDilatancyAngle.Name = "chkDilatancyAngle";
            this.chkDilatancyAngle.Size = new System.Drawing.Size(60, 16);
            this.chkDilatancyAngle.TabIndex = 14;
            this.chkDilatancyAngle.Text = "팽창각";
            this.chkDilatancyAngle.UseVisualStyleBackColor = true;
            this.chkDilatancyAngle.CheckedChanged += new System.EventHandler(this.chkDilatancyAngleChecked);
            // 
            // untFrictionAngle
            // 
            this.untFrictionAngle.AutoSize = true;
            this.untFrictionAngle.Location = new System.Drawing.Point(270, 143);
            this.untFrictionAngle.Name = "untFrictionAngle";
            this.untFrictionAngle.Size = new System.Drawing.Size(38, 12);
            this.untFrictionAngle.TabIndex = 13;
            this.untFrictionAngle.Text = "[deg]";
            this.untFrictionAngle.UnitType = 0;
            // 
            // txtFrictionAngle
            // 
            this.txtFrictionAngle.Location = new System.Drawing.Point(173, 138);
            this.txtFrictionAngle.Name = "txtFrictionAngle";
            this.txtFrictionAngle.Size = new System.Drawing.Size(94, 21);
            this.txtFrictionAngle.TabIndex = 12;
            this.txtFrictionAngle.Text = "0";
            this.txtFrictionAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFrictionAngle.TransValue = true;
            this.txtFrictionAngle.UnitType = 0;
            this.txtFrictionAngle.UnitValue = 0;
            this.txtFrictionAngle.valueTypeDouble = true;
            this.txtFrictionAngle.TextChanged += new System.EventHandler(this.txtFrictionAngleTextChanged);
            // 
            // lblFrictionAngle
            // 
            this.lblFrictionAngle.AutoSize = true;
            this.lblFrictionAngle.Location = new System.Drawing.Point(21, 143);
            this.lblFrictionAngle.Name = "lblFrictionAngle";
            this.lblFrictionAngle.Size = new System.Drawing.Size(65, 12);
            this.lblFrictionAngle.TabIndex = 11;
            this.lblFrictionAngle.Text = "내부마찰각";
            // 
            // untCohesion
            // 
            this.untCohesion.AutoSize = true;
            this.untCohesion.Location = new System.Drawing.Point(270, 113);
            this.untCohesion.Name = "untCohesion";
            this.untCohesion.Size = new System.Drawing.Size(65, 12);
            this.untCohesion.TabIndex = 10;
            this.untCohesion.Text = "tonf/mm^2";
            this.untCohesion.UnitType = 0;
            // 
            // txtCohesion
            // 
            this.txtCohesion.Location = new System.Drawing.Point(173, 108);
            this.txtCohesion.Name = "txtCohesion";
            this.txtCohesion.Size = new System.Drawing.Size(94, 21);
            this.txtCohesion.TabIndex = 9;
            this.txtCohesion.Text = "0";
            this.txtCohesion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCohesion.TransValue = true;
            this.txtCohesion.UnitType = 0;
            this.txtCohesion.UnitValue = 0;
            this.txtCohesion.valueTypeDouble = true;
            // 
            // lblCohesion
            // 
            this.lblCohesion.AutoSize = true;
            this.lblCohesion.Location = new System.Drawing.Point(21, 113);
            this.lblCohesion.Name = "lblCohesion";
            this.lblCohesion.Size = new System.Drawing.Size(64, 12);
            this.lblCohesion.TabIndex = 8;
            this.lblCohesion.Text = "점착력 (C)";
            // 
            // untShearStiff
            // 
            this.untShearStiff.AutoSize = true;
            this.untShearStiff.Location = new System.Drawing.Point(270, 83);
            this.untShearStiff.Name = "untShearStiff";
            this.untShearStiff.Size = new System.Drawing.Size(65, 12);
            this.untShearStiff.TabIndex = 7;
            this.untShearStiff.Text = "tonf/mm^3";
            this.untShearStiff.UnitType = 0;
            // 
            // txtShearStiff
            // 
            this.txtShearStiff.Location = new System.Drawing.Point(173, 78);
            this.txtShearStiff.Name = "txtShearStiff";
            this.txtShearStiff.Size = new System.Drawing.Size(94, 21);
            this.txtShearStiff.TabIndex = 6;
            this.txtShearStiff.Text = "0";
            this.txtShearStiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShearStiff.TransValue = true;
            this.txtShearStiff.UnitType = 0;
            this.txtShearStiff.UnitValue = 0;
            this.txtShearStiff.valueTypeDouble = true;
            // 
            // lblShearStiff
            // 
            this.lblShearStiff.AutoSize = true;
            this.lblShearStiff.Location = new System.Drawing.Point(21, 83);
            this.lblShearStiff.Name = "lblShearStiff";
            this.lblShearStiff.Size = new System.Drawing.Size(102, 12);
            this.lblShearStiff.TabIndex = 5;
            this.lblShearStiff.Text = "전단강성계수 (Kt)";
            // 
            // untNormalStiff
            // 
            this.untNormalStiff.AutoSize = true;
            this.untNormalStiff.Location = new System.Drawing.Point(270, 53);
            this.untNormalStiff.Name = "untNormalStiff";
            this.untNormalStiff.Size = new System.Drawing.Size(65, 12);
            this.untNormalStiff.TabIndex = 4;
            this.untNormalStiff.Text = "tonf/mm^3";
            this.untNormalStiff.UnitType = 0;
            // 
            // txtNormalStiff
            // 
            this.txtNormalStiff.Location = new System.Drawing.Point(173, 48);
            this.txtNormalStiff.Name = "txtNormalStiff";
            this.txtNormalStiff.Size = new System.Drawing.Size(94, 21);
            this.txtNormalStiff.TabIndex = 3;
            this.txtNormalStiff.Text = "0";
            this.txtNormalStiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNormalStiff.TransValue = true;
            this.txtNormalStiff.UnitType = 0;
            this.txtNormalStiff.UnitValue = 0;
            this.txtNormalStiff.valueTypeDouble = true;
            // 
            // lblNormalStiff
            // 
            this.lblNormalStiff.AutoSize = true;
            this.lblNormalStiff.Location = new System.Drawing.Point(21, 53);
            this.lblNormalStiff.Name = "lblNormalStiff";
            this.lblNormalStiff.Size = new System.Drawing.Size(106, 12);
            this.lblNormalStiff.TabIndex = 2;
            this.lblNormalStiff.Text = "수직강성계수 (Kn)";
            // 
            // lblNonl
            // 
            this.lblNonl.AutoSize = true;
            this.lblNonl.Location = new System.Drawing.Point(21, 23);
            this.lblNonl.Name = "lblNonl";
            this.lblNonl.Size = new System.Drawing.Size(117, 12);
            this.lblNonl.TabIndex = 0;
            this.lblNonl.Text = "인터페이스 비선형성";
            // 
            // cmbNonl
            // 
            this.cmbNonl.DropDownHeight = 200;
            this.cmbNonl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNonl.FormattingEnabled = true;
            this.cmbNonl.IntegralHeight = false;
            this.cmbNonl.Location = new System.Drawing.Point(173, 20);
            this.cmbNonl.Name = "cmbNonl";
            this.cmbNonl.Size = new System.Drawing.Size(142, 20);
            this.cmbNonl.TabIndex = 1;
            this.cmbNonl.SelectedIndexChanged += new System.EventHandler(this.cmbNonlSelChanged);
            // 
            // StructuralPropertyIntfPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpStiffness);
            this.Name = "StructuralPropertyIntfPage";
            this.Size = new System.Drawing.Size(350, 433);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpStiffness.ResumeLayout(false);
            this.grpStiffness.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
