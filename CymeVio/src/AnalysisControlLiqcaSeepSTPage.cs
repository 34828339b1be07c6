/*
 * Moves LIQCA seepage-static analysis settings between this page's edit boxes and check boxes and
 * the ActlData record of the owning AnlaysisControlLiqca dialog. The dialog builds the page with
 * itself as parent, which lays out the controls and sets their captions. On Load the page sets
 * unit and value types in InitCtrls and then fills the boxes in Data2Dlg. When OK is pressed the
 * dialog calls Dlg2Data, which writes every box back into the same record. Checking the
 * water-level box switches whether the level input can be edited.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;
using CymeVio;
using MAF.UI;

namespace CymeVio
{
	/// <summary>
	/// A page that moves the time-loop, Newmark, Rayleigh and pore-water settings between its
	/// controls and the parent's ActlData.
	/// </summary>
	public class AnalysisControlLiqcaSeepSTPage   : System.Windows.Forms.UserControl,ObserverLanguage
	{
		/// <summary>
		/// Container passed to each UnitText and UnitLable constructor in InitializeComponent and
		/// disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private GTS2D_adp.UnitLable untWPZ;
        private System.Windows.Forms.GroupBox grpRayleigh;
        private System.Windows.Forms.Label lblStiff;
        private System.Windows.Forms.Label lblMass;
        private GTS2D_adp.UnitText edtStiff;
        private GTS2D_adp.UnitText edtMass;
        private GTS2D_adp.UnitText edtWPZ;
        private System.Windows.Forms.CheckBox chkInitWL;
        private GTS2D_adp.UnitLable untWaterDensity;
        private System.Windows.Forms.Label lblWaterDensity;
        private GTS2D_adp.UnitText edtWaterDensity;
        private System.Windows.Forms.GroupBox grpLoop;
        private System.Windows.Forms.CheckBox chkBandW;
        private System.Windows.Forms.GroupBox grpNewmark;
        private System.Windows.Forms.Label lblGamma;
        private System.Windows.Forms.Label lblBeta;
        private GTS2D_adp.UnitText edtGamma;
        private GTS2D_adp.UnitText edtBeta;
        private System.Windows.Forms.Label lblIncResult;
        private System.Windows.Forms.Label lblTotStep;
        private System.Windows.Forms.Label lblIncTime;
        private GTS2D_adp.UnitText edtIncResult;
        private GTS2D_adp.UnitText edtTotStep;
        private GTS2D_adp.UnitText edtIncTime;
		
		/// <summary>
		/// Owning dialog; ActlData is read through it on each call, so the writes in Dlg2Data land
		/// in the record the dialog reads back after OK.
		/// </summary>
		AnlaysisControlLiqca _parent;

		/// <summary>
		/// Only the components container needs disposing here; base.Dispose disposes the child
		/// controls held in Controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
            this.grpRayleigh = new System.Windows.Forms.GroupBox();
            this.lblStiff = new System.Windows.Forms.Label();
            this.lblMass = new System.Windows.Forms.Label();
            this.edtStiff = new GTS2D_adp.UnitText(this.components);
            this.edtMass = new GTS2D_adp.UnitText(this.components);
            this.chkInitWL = new System.Windows.Forms.CheckBox();
            this.lblWaterDensity = new System.Windows.Forms.Label();
            this.grpLoop = new System.Windows.Forms.GroupBox();
            this.chkBandW = new System.Windows.Forms.CheckBox();
            this.grpNewmark = new System.Windows.Forms.GroupBox();
            this.lblGamma = new System.Windows.Forms.Label();
            this.lblBeta = new System.Windows.Forms.Label();
            this.edtGamma = new GTS2D_adp.UnitText(this.components);
            this.edtBeta = new GTS2D_adp.UnitText(this.components);
            this.lblIncResult = new System.Windows.Forms.Label();
            this.lblTotStep = new System.Windows.Forms.Label();
            this.lblIncTime = new System.Windows.Forms.Label();
            this.edtIncResult = new GTS2D_adp.UnitText(this.components);
            this.edtTotStep = new GTS2D_adp.UnitText(this.components);
            this.edtIncTime = new GTS2D_adp.UnitText(this.components);
            this.untWPZ = new GTS2D_adp.UnitLable(this.components);
            this.edtWPZ = new GTS2D_adp.UnitText(this.components);
            this.untWaterDensity = new GTS2D_adp.UnitLable(this.components);
            this.edtWaterDensity = new GTS2D_adp.UnitText(this.components);
            this.grpRayleigh.SuspendLayout();
            this.grpLoop.SuspendLayout();
            this.grpNewmark.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRayleigh
            // 
            this.grpRayleigh.Controls.Add(this.lblStiff);
            this.grpRayleigh.Controls.Add(this.lblMass);
            this.grpRayleigh.Controls.Add(this.edtStiff);
            this.grpRayleigh.Controls.Add(this.edtMass);
            this.grpRayleigh.Location = new System.Drawing.Point(5, 206);
            this.grpRayleigh.Name = "grpRayleigh";
            this.grpRayleigh.Size = new System.Drawing.Size(411, 54);
            this.grpRayleigh.TabIndex = 9;
            this.grpRayleigh.TabStop = false;
            this.grpRayleigh.Text = "레이리 감쇠";
            // 
            // lblStiff
            // 
            this.lblStiff.AutoSize = true;
            this.lblStiff.Location = new System.Drawing.Point(205, 25);
            this.lblStiff.Name = "lblStiff";
            this.lblStiff.Size = new System.Drawing.Size(76, 12);
            this.lblStiff.TabIndex = 2;
            this.lblStiff.Text = "강성비례(a1)";
            // 
            // lblMass
            // 
            this.lblMass.AutoSize = true;
            this.lblMass.Location = new System.Drawing.Point(13, 25);
            this.lblMass.Name = "lblMass";
            this.lblMass.Size = new System.Drawing.Size(76, 12);
            this.lblMass.TabIndex = 0;
            this.lblMass.Text = "질량비례(a0)";
            // 
            // edtStiff
            // 
            this.edtStiff.Location = new System.Drawing.Point(302, 20);
            this.edtStiff.Name = "edtStiff";
            this.edtStiff.Size = new System.Drawing.Size(89, 21);
            this.edtStiff.TabIndex = 3;
            this.edtStiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtStiff.TransValue = false;
            this.edtStiff.UnitType = 0;
            this.edtStiff.UnitValue = 0D;
            this.edtStiff.valueTypeDouble = true;
            // 
            // edtMass
            // 
            this.edtMass.Location = new System.Drawing.Point(110, 20);
            this.edtMass.Name = "edtMass";
            this.edtMass.Size = new System.Drawing.Size(89, 21);
            this.edtMass.TabIndex = 1;
            this.edtMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMass.TransValue = false;
            this.edtMass.UnitType = 0;
            this.edtMass.UnitValue = 0D;
            this.edtMass.valueTypeDouble = true;
            // 
            // chkInitWL
            // 
            this.chkInitWL.AutoSize = true;
            this.chkInitWL.BackColor = System.Drawing.Color.White;
            this.chkInitWL.Location = new System.Drawing.Point(13, 298);
            this.chkInitWL.Name = "chkInitWL";
            this.chkInitWL.Size = new System.Drawing.Size(72, 16);
            this.chkInitWL.TabIndex = 13;
            this.chkInitWL.Text = "수위조건";
            this.chkInitWL.UseVisualStyleBackColor = false;
            this.chkInitWL.CheckedChanged += new System.EventHandler(this.OnClickedChkInitWL);
            // 
            // lblWaterDensity
            // 
            this.lblWaterDensity.AutoSize = true;
            this.lblWaterDensity.Location = new System.Drawing.Point(11, 270);
            this.lblWaterDensity.Name = "lblWaterDensity";
            this.lblWaterDensity.Size = new System.Drawing.Size(69, 12);
            this.lblWaterDensity.TabIndex = 10;
            this.lblWaterDensity.Text = "간극수 밀도";
            // 
            // grpLoop
            // 
            this.grpLoop.Controls.Add(this.chkBandW);
            this.grpLoop.Controls.Add(this.grpNewmark);
            this.grpLoop.Controls.Add(this.lblIncResult);
            this.grpLoop.Controls.Add(this.lblTotStep);
            this.grpLoop.Controls.Add(this.lblIncTime);
            this.grpLoop.Controls.Add(this.edtIncResult);
            this.grpLoop.Controls.Add(this.edtTotStep);
            this.grpLoop.Controls.Add(this.edtIncTime);
            this.grpLoop.Location = new System.Drawing.Point(5, 8);
            this.grpLoop.Name = "grpLoop";
            this.grpLoop.Size = new System.Drawing.Size(411, 192);
            this.grpLoop.TabIndex = 8;
            this.grpLoop.TabStop = false;
            this.grpLoop.Text = "시간루프/해석수법";
            // 
            // chkBandW
            // 
            this.chkBandW.AutoSize = true;
            this.chkBandW.Location = new System.Drawing.Point(11, 166);
            this.chkBandW.Name = "chkBandW";
            this.chkBandW.Size = new System.Drawing.Size(180, 16);
            this.chkBandW.TabIndex = 7;
            this.chkBandW.Text = "연립방정식의 밴드 폭 최소화";
            this.chkBandW.UseVisualStyleBackColor = true;
            // 
            // grpNewmark
            // 
            this.grpNewmark.Controls.Add(this.lblGamma);
            this.grpNewmark.Controls.Add(this.lblBeta);
            this.grpNewmark.Controls.Add(this.edtGamma);
            this.grpNewmark.Controls.Add(this.edtBeta);
            this.grpNewmark.Location = new System.Drawing.Point(6, 106);
            this.grpNewmark.Name = "grpNewmark";
            this.grpNewmark.Size = new System.Drawing.Size(399, 53);
            this.grpNewmark.TabIndex = 6;
            this.grpNewmark.TabStop = false;
            this.grpNewmark.Text = "시간적분법(Newmark 법)";
            // 
            // lblGamma
            // 
            this.lblGamma.AutoSize = true;
            this.lblGamma.Location = new System.Drawing.Point(199, 25);
            this.lblGamma.Name = "lblGamma";
            this.lblGamma.Size = new System.Drawing.Size(21, 12);
            this.lblGamma.TabIndex = 2;
            this.lblGamma.Text = "r값";
            // 
            // lblBeta
            // 
            this.lblBeta.AutoSize = true;
            this.lblBeta.Location = new System.Drawing.Point(13, 25);
            this.lblBeta.Name = "lblBeta";
            this.lblBeta.Size = new System.Drawing.Size(25, 12);
            this.lblBeta.TabIndex = 0;
            this.lblBeta.Text = "B값";
            // 
            // edtGamma
            // 
            this.edtGamma.Location = new System.Drawing.Point(296, 21);
            this.edtGamma.Name = "edtGamma";
            this.edtGamma.Size = new System.Drawing.Size(89, 21);
            this.edtGamma.TabIndex = 3;
            this.edtGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtGamma.TransValue = false;
            this.edtGamma.UnitType = 0;
            this.edtGamma.UnitValue = 0D;
            this.edtGamma.valueTypeDouble = true;
            // 
            // edtBeta
            // 
            this.edtBeta.Location = new System.Drawing.Point(104, 21);
            this.edtBeta.Name = "edtBeta";
            this.edtBeta.Size = new System.Drawing.Size(89, 21);
            this.edtBeta.TabIndex = 1;
            this.edtBeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtBeta.TransValue = false;
            this.edtBeta.UnitType = 0;
            this.edtBeta.UnitValue = 0D;
            this.edtBeta.valueTypeDouble = true;
            // 
            // lblIncResult
            // 
            this.lblIncResult.AutoSize = true;
            this.lblIncResult.Location = new System.Drawing.Point(13, 79);
            this.lblIncResult.Name = "lblIncResult";
            this.lblIncResult.Size = new System.Drawing.Size(105, 12);
            this.lblIncResult.TabIndex = 4;
            this.lblIncResult.Text = "결과출력 시간간격";
            // 
            // lblTotStep
            // 
            this.lblTotStep.AutoSize = true;
            this.lblTotStep.Location = new System.Drawing.Point(13, 24);
            this.lblTotStep.Name = "lblTotStep";
            this.lblTotStep.Size = new System.Drawing.Size(57, 12);
            this.lblTotStep.TabIndex = 0;
            this.lblTotStep.Text = "전 스텝수";
            // 
            // lblIncTime
            // 
            this.lblIncTime.AutoSize = true;
            this.lblIncTime.Location = new System.Drawing.Point(13, 51);
            this.lblIncTime.Name = "lblIncTime";
            this.lblIncTime.Size = new System.Drawing.Size(53, 12);
            this.lblIncTime.TabIndex = 2;
            this.lblIncTime.Text = "시간증분";
            // 
            // edtIncResult
            // 
            this.edtIncResult.Location = new System.Drawing.Point(166, 74);
            this.edtIncResult.Name = "edtIncResult";
            this.edtIncResult.Size = new System.Drawing.Size(89, 21);
            this.edtIncResult.TabIndex = 5;
            this.edtIncResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtIncResult.TransValue = false;
            this.edtIncResult.UnitType = 0;
            this.edtIncResult.UnitValue = 0D;
            this.edtIncResult.valueTypeDouble = false;
            // 
            // edtTotStep
            // 
            this.edtTotStep.Location = new System.Drawing.Point(166, 20);
            this.edtTotStep.Name = "edtTotStep";
            this.edtTotStep.Size = new System.Drawing.Size(89, 21);
            this.edtTotStep.TabIndex = 1;
            this.edtTotStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTotStep.TransValue = false;
            this.edtTotStep.UnitType = 0;
            this.edtTotStep.UnitValue = 0D;
            this.edtTotStep.valueTypeDouble = true;
            // 
            // edtIncTime
            // 
            this.edtIncTime.Location = new System.Drawing.Point(166, 47);
            this.edtIncTime.Name = "edtIncTime";
            this.edtIncTime.Size = new System.Drawing.Size(89, 21);
            this.edtIncTime.TabIndex = 3;
            this.edtIncTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtIncTime.TransValue = false;
            this.edtIncTime.UnitType = 0;
            this.edtIncTime.UnitValue = 0D;
            this.edtIncTime.valueTypeDouble = true;
            // 
            // untWPZ
            // 
            this.untWPZ.AutoSize = true;
            this.untWPZ.Location = new System.Drawing.Point(264, 299);
            this.untWPZ.Name = "untWPZ";
            this.untWPZ.Size = new System.Drawing.Size(65, 12);
            this.untWPZ.TabIndex = 15;
            this.untWPZ.Text = "tonf/mm^3";
            this.untWPZ.UnitType = 0;
            // 
            // edtWPZ
            // 
            this.edtWPZ.Location = new System.Drawing.Point(171, 293);
            this.edtWPZ.Name = "edtWPZ";
            this.edtWPZ.Size = new System.Drawing.Size(89, 21);
            this.edtWPZ.TabIndex = 14;
            this.edtWPZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtWPZ.TransValue = false;
            this.edtWPZ.UnitType = 0;
            this.edtWPZ.UnitValue = 0D;
            this.edtWPZ.valueTypeDouble = true;
            // 
            // untWaterDensity
            // 
            this.untWaterDensity.AutoSize = true;
            this.untWaterDensity.Location = new System.Drawing.Point(265, 272);
            this.untWaterDensity.Name = "untWaterDensity";
            this.untWaterDensity.Size = new System.Drawing.Size(65, 12);
            this.untWaterDensity.TabIndex = 12;
            this.untWaterDensity.Text = "tonf/mm^3";
            this.untWaterDensity.UnitType = 0;
            // 
            // edtWaterDensity
            // 
            this.edtWaterDensity.Location = new System.Drawing.Point(171, 266);
            this.edtWaterDensity.Name = "edtWaterDensity";
            this.edtWaterDensity.Size = new System.Drawing.Size(89, 21);
            this.edtWaterDensity.TabIndex = 11;
            this.edtWaterDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtWaterDensity.TransValue = false;
            this.edtWaterDensity.UnitType = 0;
            this.edtWaterDensity.UnitValue = 0D;
            this.edtWaterDensity.valueTypeDouble = true;
            // 
            // AnalysisControlLiqcaSeepSTPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.untWPZ);
            this.Controls.Add(this.grpRayleigh);
            this.Controls.Add(this.edtWPZ);
            this.Controls.Add(this.chkInitWL);
            this.Controls.Add(this.untWaterDensity);
            this.Controls.Add(this.lblWaterDensity);
            this.Controls.Add(this.edtWaterDensity);
            this.Controls.Add(this.grpLoop);
            this.Name = "AnalysisControlLiqcaSeepSTPage";
            this.Size = new System.Drawing.Size(423, 588);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpRayleigh.ResumeLayout(false);
            this.grpRayleigh.PerformLayout();
            this.grpLoop.ResumeLayout(false);
            this.grpLoop.PerformLayout();
            this.grpNewmark.ResumeLayout(false);
            this.grpNewmark.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region 생성자, 소멸자

		public AnalysisControlLiqcaSeepSTPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Dlg2Data and Data2Dlg both read _parent, and only this overload sets it.
		/// </summary>
		public AnalysisControlLiqcaSeepSTPage(AnlaysisControlLiqca parent)
		{
			_parent = parent;

			InitializeComponent();

			// Runs after InitializeComponent because it assigns Text on controls that
			// InitializeComponent creates; before that call those fields are null.
			ApplyLanguage();
		}

		#endregion

		#region 인터페이스 구현
		/// <summary>
		/// Re-applies all captions when the language changes.
		/// </summary>
		void ObserverLanguage.LangUpdate()
		{
			ApplyLanguage();
		}

		#endregion

		#region 사용자 함수

		/// <summary>
		/// Sets each group, label and check-box caption from TM._LS with a resource key, replacing
		/// the designer text; the unit labels and edit boxes are left alone.
		/// </summary>
		private void ApplyLanguage()
		{
			this.grpLoop.Text = TM._LS("IDS_TIMELOOP_ANALMETHOD");
			this.lblTotStep.Text = TM._LS("IDS_LIQCA_ACTL_TOTSTEP");
			this.lblIncTime.Text = TM._LS("IDS_SWX_LIQCA_TIME_INC");
			this.lblIncResult.Text = TM._LS("IDS_SWX_LIQCA_ACTL_RESULTTIME");
			this.grpNewmark.Text = TM._LS("IDS_SWX_LIQCA_ACTL_TIMEINTEGRAL");
			this.lblBeta.Text = TM._LS("IDS_BETA");
			this.lblGamma.Text = TM._LS("IDS_SWX_LIQCA_ACTL_GAMMA");
			this.chkBandW.Text = TM._LS("IDS_SWX_LIQCA_ACTL_BANDWIDTH");
			this.grpRayleigh.Text = TM._LS("IDS_SWX_LIQCA_ACTL_RAYLEIGH");
			this.lblMass.Text = TM._LS("IDS_SWX_LIQCA_ACTL_MASSA0");
			this.lblStiff.Text = TM._LS("IDS_SWX_LIQCA_ACTL_STIFFA1");
			this.lblWaterDensity.Text = TM._LS("IDS_SWX_LIQCA_ACTL_DENSITY");
			this.chkInitWL.Text = TM._LS("IDS_WL_CONDITION");
		}

		/// <summary>
		/// Copies every field into the shared settings and returns true in every case.
		/// </summary>
		public bool Dlg2Data()
		{
			// A fractional step count is truncated toward zero by the cast, so 100.7 is stored as
			// 100.
			_parent.ActlData.nStep = (UInt32)edtTotStep.GetValue();
			_parent.ActlData.dDTI = edtIncTime.GetValue();
			_parent.ActlData.dDTOUT = edtIncResult.GetValue();
			_parent.ActlData.dIntB = edtBeta.GetValue();
			_parent.ActlData.dIntG = edtGamma.GetValue();
			_parent.ActlData.bBandW = chkBandW.Checked;
			_parent.ActlData.dA0 = edtMass.GetValue();
			_parent.ActlData.dA1 = edtStiff.GetValue();
			// dWPZ below is stored even when the level box is disabled, so clearing the condition
			// keeps the last level in the record.
			_parent.ActlData.bInitWL = chkInitWL.Checked;
			_parent.ActlData.dWaterDensity = edtWaterDensity.GetValue();
			_parent.ActlData.dWPZ = edtWPZ.GetValue();

			// The OK handler of AnlaysisControlLiqca shows its step error only on false, so this
			// page never keeps the dialog open.
			return true;
		}

		public void Data2Dlg()		
		{
			// The count is widened to double for display; Dlg2Data truncates it back, so a whole
			// step count survives the round trip unchanged.
			edtTotStep.SetValue((double)_parent.ActlData.nStep);
			edtIncTime.SetValue(_parent.ActlData.dDTI);
			edtIncResult.SetValue(_parent.ActlData.dDTOUT);
			edtBeta.SetValue(_parent.ActlData.dIntB);
			edtGamma.SetValue(_parent.ActlData.dIntG);
			chkBandW.Checked = _parent.ActlData.bBandW;
			edtMass.SetValue(_parent.ActlData.dA0);
			edtStiff.SetValue(_parent.ActlData.dA1);
			chkInitWL.Checked = _parent.ActlData.bInitWL;
			// The density is passed as a number, so small values keep their full precision.
			this.edtWaterDensity.SetValue(_parent.ActlData.dWaterDensity);
			// The level goes in as text rounded to five decimals, so a stored 1.234567 is shown as
			// 1.23457.
			this.edtWPZ.SetValue(String.Format("{0:0.00000}", _parent.ActlData.dWPZ));

			// This line is needed because CheckedChanged fires only when the value changes. If the
			// stored flag equals the box's current state, OnClickedChkInitWL does not run, and the
			// level box would stay in its previous enabled state.
			edtWPZ.Enabled = untWPZ.Enabled = _parent.ActlData.bInitWL;
		}
		
		/// <summary>
		/// Only the water density and level boxes carry physical units; every other box is
		/// unitless, and each unit label gets the same unit type as its box.
		/// </summary>
		public void InitCtrls()
		{
			edtTotStep.SetUnitType(D_UNITSYS._NONE);
			edtTotStep.SetValueType(true);

			edtIncTime.SetUnitType(D_UNITSYS._NONE);
			edtIncTime.SetValueType(true);

			edtIncResult.SetUnitType(D_UNITSYS._NONE);
			// This overrides the designer, which creates this box with valueTypeDouble set to
			// false.
			edtIncResult.SetValueType(true);

			edtBeta.SetUnitType(D_UNITSYS._NONE);
			edtBeta.SetValueType(true);

			edtGamma.SetUnitType(D_UNITSYS._NONE);
			edtGamma.SetValueType(true);

			edtMass.SetUnitType(D_UNITSYS._NONE);
			edtMass.SetValueType(true);

			edtStiff.SetUnitType(D_UNITSYS._NONE);
			edtStiff.SetValueType(true);

			edtWaterDensity.SetUnitType(D_UNITSYS._DENSITY);
			edtWaterDensity.SetValueType(true);
			untWaterDensity.SetUnitType(D_UNITSYS._DENSITY);

			edtWPZ.SetUnitType  (D_UNITSYS._LENGTH);
			edtWPZ.SetValueType (true);
			untWPZ.SetUnitType  (D_UNITSYS._LENGTH);
		}

		#endregion

		/// <summary>
		/// Handles CheckedChanged, so it runs for user clicks and also when Data2Dlg assigns a
		/// Checked value different from the current one.
		/// </summary>
		private void OnClickedChkInitWL(object sender, System.EventArgs e)
		{
            // The level input is editable only while the water-level condition is checked.
            edtWPZ.Enabled = untWPZ.Enabled = chkInitWL.Checked;
		}

		private void OnLoadForm(object sender, System.EventArgs e)
		{
			// Unit types are set before values are loaded, so Data2Dlg shows values in the units
			// InitCtrls chose.
			InitCtrls();
			Data2Dlg();
		}
	}
}
