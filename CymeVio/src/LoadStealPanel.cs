/*
 * Edits one T_SLOD_CS record through a WinForms user control: a KH value that is either derived
 * from a kgo choice, a Cz value and a Cb choice or typed directly, an ad value, and the a2, Bu and
 * Bb values, each of which has an automatic-calculation flag. The constructor builds the controls,
 * relabels them through ADP.TM lookups and fills the two combos. A caller then assigns Slod, calls
 * Data2Dlg to load the controls and later calls Dlg2Data to write them back. The check and radio
 * handlers write their flags into _Slod as soon as they fire and toggle which boxes are enabled,
 * so _Slod is state shared between the handlers and both copy methods.
 */
namespace CymeVio
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using MLib;

	using ADP = GTS2D_adp;
	using DAT = gdbAdapter;
	using SQL = gdbAdapter;
	using gdbAdapter;

	public class LoadStealPanel : UserControl
	{
		private IContainer components;
		private GroupBox grbParam;
		private GroupBox grbA3;
		private CheckBox chkBb;
		private CheckBox chkBu;
		private GTS2D_adp.UnitLable unitBb;
		private GTS2D_adp.UnitLable unitBU;
		private GTS2D_adp.UnitText txtBb;
		private Label laBb;
		private GTS2D_adp.UnitText txtBU;
		private Label laBU;
		private GroupBox grbA2;
		private CheckBox chkA2;
		private GTS2D_adp.UnitText txtA2;
		private Label laA2;
		private GroupBox grbInertia;
		private GTS2D_adp.UnitText txtAd;
		private Label laAd;
		private GroupBox grbKH;
		private RadioButton rdoKH;
		private GroupBox grbPrev;
		private ComboBox cmbCb;
		private ComboBox cmbKgo;
		private Label laKGO;
		private Label laCz;
		private GTS2D_adp.UnitText txtCz;
		private Label laCb;
		private GTS2D_adp.UnitText txtKH;
		private RadioButton rdoCustom;
		/// <summary>
		/// Backing store for Slod; every handler and both copy methods read or write it directly,
		/// so it must be assigned before Data2Dlg runs or any box is clicked.
		/// </summary>
		private T_SLOD_CS _Slod;

		/// <summary>
		/// Disposes the components container only on explicit disposal, before the base control
		/// releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// The text set here is overwritten by ApplyLanguage, so label changes belong in the lookup
		/// keys rather than in this layout code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			this.grbParam = new System.Windows.Forms.GroupBox();
			this.grbA3 = new System.Windows.Forms.GroupBox();
			this.chkBb = new System.Windows.Forms.CheckBox();
			this.chkBu = new System.Windows.Forms.CheckBox();
			this.unitBb = new GTS2D_adp.UnitLable( this.components );
			this.unitBU = new GTS2D_adp.UnitLable( this.components );
			this.txtBb = new GTS2D_adp.UnitText( this.components );
			this.laBb = new System.Windows.Forms.Label();
			this.txtBU = new GTS2D_adp.UnitText( this.components );
			this.laBU = new System.Windows.Forms.Label();
			this.grbA2 = new System.Windows.Forms.GroupBox();
			this.chkA2 = new System.Windows.Forms.CheckBox();
			this.txtA2 = new GTS2D_adp.UnitText( this.components );
			this.laA2 = new System.Windows.Forms.Label();

			this.grbInertia = new System.Windows.Forms.GroupBox();
			this.txtAd = new GTS2D_adp.UnitText( this.components );
			this.laAd = new System.Windows.Forms.Label();

			this.grbKH = new System.Windows.Forms.GroupBox();
			this.rdoKH = new System.Windows.Forms.RadioButton();
			this.grbPrev = new System.Windows.Forms.GroupBox();
			this.cmbCb = new System.Windows.Forms.ComboBox();
			this.cmbKgo = new System.Windows.Forms.ComboBox();
			this.laKGO = new System.Windows.Forms.Label();
			this.laCz = new System.Windows.Forms.Label();
			this.txtCz = new GTS2D_adp.UnitText( this.components );
			this.laCb = new System.Windows.Forms.Label();

			this.txtKH = new GTS2D_adp.UnitText( this.components );
			this.rdoCustom = new System.Windows.Forms.RadioButton();

			this.grbParam.SuspendLayout();
			this.grbA3.SuspendLayout();
			this.grbA2.SuspendLayout();
			this.grbInertia.SuspendLayout();
			this.grbKH.SuspendLayout();
			this.grbPrev.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbParam
			// 
			this.grbParam.Controls.Add(this.grbA3);
			this.grbParam.Controls.Add(this.grbA2);
			this.grbParam.Location = new System.Drawing.Point( 0, 214 );
			this.grbParam.Name = "grbParam";
			this.grbParam.Size = new System.Drawing.Size(351, 196);
			this.grbParam.TabIndex = 27;
			this.grbParam.TabStop = false;
			this.grbParam.Text = "토압계수";

			// 
			// grbA3
			// 
			this.grbA3.Controls.Add(this.chkBb);
			this.grbA3.Controls.Add(this.chkBu);
			this.grbA3.Controls.Add(this.unitBb);
			this.grbA3.Controls.Add(this.unitBU);
			this.grbA3.Controls.Add(this.txtBb);
			this.grbA3.Controls.Add(this.laBb);
			this.grbA3.Controls.Add(this.txtBU);
			this.grbA3.Controls.Add(this.laBU);
			this.grbA3.Location = new System.Drawing.Point(6, 77);
			this.grbA3.Name = "grbA3";
			this.grbA3.Size = new System.Drawing.Size(339, 111);
			this.grbA3.TabIndex = 26;
			this.grbA3.TabStop = false;
			this.grbA3.Text = "성토형상 보정계수a3";
			// 
			// chkBb
			// 
			this.chkBb.AutoSize = true;
			this.chkBb.Location = new System.Drawing.Point(9, 87);
			this.chkBb.Name = "chkBb";
			this.chkBb.Size = new System.Drawing.Size(72, 16);
			this.chkBb.TabIndex = 25;
			this.chkBb.Text = "자동계산";
			this.chkBb.UseVisualStyleBackColor = true;
			this.chkBb.CheckedChanged += new System.EventHandler(this.chkBb_CheckedChanged);
			// 
			// chkBu
			// 
			this.chkBu.AutoSize = true;
			this.chkBu.Location = new System.Drawing.Point(9, 39);
			this.chkBu.Name = "chkBu";
			this.chkBu.Size = new System.Drawing.Size(72, 16);
			this.chkBu.TabIndex = 24;
			this.chkBu.Text = "자동계산";
			this.chkBu.UseVisualStyleBackColor = true;
			this.chkBu.CheckedChanged += new System.EventHandler(this.chkBu_CheckedChanged);
			// 
			// unitBb
			// 
			this.unitBb.AutoSize = true;
			this.unitBb.Location = new System.Drawing.Point(307, 68);
			this.unitBb.Name = "unitBb";
			this.unitBb.Size = new System.Drawing.Size(27, 12);
			this.unitBb.TabIndex = 23;
			this.unitBb.Text = "mm";
			this.unitBb.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// unitBU
			// 
			this.unitBU.AutoSize = true;
			this.unitBU.Location = new System.Drawing.Point(307, 20);
			this.unitBU.Name = "unitBU";
			this.unitBU.Size = new System.Drawing.Size(27, 12);
			this.unitBU.TabIndex = 22;
			this.unitBU.Text = "mm";
			this.unitBU.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// txtBb
			// 
			this.txtBb.Location = new System.Drawing.Point(232, 65);
			this.txtBb.Name = "txtBb";
			this.txtBb.Size = new System.Drawing.Size(69, 21);
			this.txtBb.TabIndex = 21;
			this.txtBb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBb.TransValue = true;
			this.txtBb.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtBb.UnitValue = 0;
			this.txtBb.valueTypeDouble = true;
			// 
			// laBb
			// 
			this.laBb.AutoSize = true;
			this.laBb.Location = new System.Drawing.Point(7, 68);
			this.laBb.Name = "laBb";
			this.laBb.Size = new System.Drawing.Size(154, 12);
			this.laBb.TabIndex = 20;
			this.laBb.Text = "비탈머리-기슭 수평거리 Bb";
			// 
			// txtBU
			// 
			this.txtBU.Location = new System.Drawing.Point(232, 17);
			this.txtBU.Name = "txtBU";
			this.txtBU.Size = new System.Drawing.Size(69, 21);
			this.txtBU.TabIndex = 18;
			this.txtBU.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBU.TransValue = true;
			this.txtBU.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtBU.UnitValue = 0;
			this.txtBU.valueTypeDouble = true;
			// 
			// laBU
			// 
			this.laBU.AutoSize = true;
			this.laBU.Location = new System.Drawing.Point(7, 20);
			this.laBU.Name = "laBU";
			this.laBU.Size = new System.Drawing.Size(85, 12);
			this.laBU.TabIndex = 1;
			this.laBU.Text = "성토 천단폭BU";
			// 
			// grbA2
			// 
			this.grbA2.Controls.Add(this.chkA2);
			this.grbA2.Controls.Add(this.txtA2);
			this.grbA2.Controls.Add(this.laA2);
			this.grbA2.Location = new System.Drawing.Point(6, 20);
			this.grbA2.Name = "grbA2";
			this.grbA2.Size = new System.Drawing.Size(339, 51);
			this.grbA2.TabIndex = 25;
			this.grbA2.TabStop = false;
			this.grbA2.Text = "강널 말뚝 상대 강성 보정계수a2";
			// 
			// chkA2
			// 
			this.chkA2.AutoSize = true;
			this.chkA2.Location = new System.Drawing.Point( 121, 22 );
			this.chkA2.Name = "chkA2";
			this.chkA2.Size = new System.Drawing.Size(72, 16);
			this.chkA2.TabIndex = 22;
			this.chkA2.Text = "자동계산";
			this.chkA2.UseVisualStyleBackColor = true;
			this.chkA2.CheckedChanged += new System.EventHandler(this.chkA2_CheckedChanged);
			// 
			// txtA2
			// 
			this.txtA2.Location = new System.Drawing.Point(232, 20);
			this.txtA2.Name = "txtA2";
			this.txtA2.Size = new System.Drawing.Size(101, 21);
			this.txtA2.TabIndex = 16;
			this.txtA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtA2.TransValue = true;
			this.txtA2.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtA2.UnitValue = 0;
			this.txtA2.valueTypeDouble = true;
			// 
			// laA2
			// 
			this.laA2.AutoSize = true;
			this.laA2.Location = new System.Drawing.Point(9, 24);
			this.laA2.Name = "laA2";
			this.laA2.Size = new System.Drawing.Size(18, 12);
			this.laA2.TabIndex = 1;
			this.laA2.Text = "a2";
			// 
			// grbInertia
			// 
			this.grbInertia.Controls.Add(this.txtAd);
			this.grbInertia.Controls.Add(this.laAd);
			this.grbInertia.Controls.Add(this.grbKH);
			this.grbInertia.Location = new System.Drawing.Point(0, 0);
			this.grbInertia.Name = "grbInertia";
			this.grbInertia.Size = new System.Drawing.Size(351, 208);
			this.grbInertia.TabIndex = 28;
			this.grbInertia.TabStop = false;
			this.grbInertia.Text = "관성력";
			// 
			// txtAd
			// 
			this.txtAd.Location = new System.Drawing.Point(206, 178);
			this.txtAd.Name = "txtAd";
			this.txtAd.Size = new System.Drawing.Size(121, 21);
			this.txtAd.TabIndex = 4;
			this.txtAd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAd.TransValue = true;
			this.txtAd.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtAd.UnitValue = 0;
			this.txtAd.valueTypeDouble = true;
			// 
			// laAd
			// 
			this.laAd.AutoSize = true;
			this.laAd.Location = new System.Drawing.Point(8, 182);
			this.laAd.Name = "laAd";
			this.laAd.Size = new System.Drawing.Size(71, 12);
			this.laAd.TabIndex = 5;
			this.laAd.Text = "저감계수 ad";
			// 
			// grbKH
			// 
			this.grbKH.Controls.Add(this.rdoKH);
			this.grbKH.Controls.Add(this.grbPrev);
			this.grbKH.Controls.Add(this.txtKH);
			this.grbKH.Controls.Add(this.rdoCustom);
			this.grbKH.Location = new System.Drawing.Point(6, 17);
			this.grbKH.Name = "grbKH";
			this.grbKH.Size = new System.Drawing.Size(339, 155);
			this.grbKH.TabIndex = 4;
			this.grbKH.TabStop = false;
			this.grbKH.Text = "설계수평진도KH";
			// 
			// rdoKH
			// 
			this.rdoKH.AutoSize = true;
			this.rdoKH.Checked = true;
			this.rdoKH.Location = new System.Drawing.Point(11, 18);
			this.rdoKH.Name = "rdoKH";
			this.rdoKH.Size = new System.Drawing.Size(119, 16);
			this.rdoKH.TabIndex = 10;
			this.rdoKH.TabStop = true;
			this.rdoKH.Text = "대책공제원설정용";
			this.rdoKH.UseVisualStyleBackColor = true;
			this.rdoKH.CheckedChanged += new System.EventHandler(this.rdoKH_CheckedChanged);
			// 
			// grbPrev
			// 
			this.grbPrev.Controls.Add(this.cmbCb);
			this.grbPrev.Controls.Add(this.cmbKgo);
			this.grbPrev.Controls.Add(this.laKGO);
			this.grbPrev.Controls.Add(this.laCz);
			this.grbPrev.Controls.Add(this.txtCz);
			this.grbPrev.Controls.Add(this.laCb);
			this.grbPrev.Location = new System.Drawing.Point(5, 20);
			this.grbPrev.Name = "grbPrev";
			this.grbPrev.Size = new System.Drawing.Size(325, 102);
			this.grbPrev.TabIndex = 4;
			this.grbPrev.TabStop = false;
			// 
			// cmbCb
			// 
			this.cmbCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCb.FormattingEnabled = true;
			this.cmbCb.Location = new System.Drawing.Point(195, 72);
			this.cmbCb.Name = "cmbCb";
			this.cmbCb.Size = new System.Drawing.Size(121, 20);
			this.cmbCb.TabIndex = 16;
			// 
			// cmbKgo
			// 
			this.cmbKgo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKgo.FormattingEnabled = true;
			this.cmbKgo.Location = new System.Drawing.Point(195, 19);
			this.cmbKgo.Name = "cmbKgo";
			this.cmbKgo.Size = new System.Drawing.Size(121, 20);
			this.cmbKgo.TabIndex = 15;
			// 
			// laKGO
			// 
			this.laKGO.AutoSize = true;
			this.laKGO.Location = new System.Drawing.Point(6, 23);
			this.laKGO.Name = "laKGO";
			this.laKGO.Size = new System.Drawing.Size(157, 12);
			this.laKGO.TabIndex = 12;
			this.laKGO.Text = "지반총별별표준수평진도kgo";
			// 
			// laCz
			// 
			this.laCz.AutoSize = true;
			this.laCz.Location = new System.Drawing.Point(6, 49);
			this.laCz.Name = "laCz";
			this.laCz.Size = new System.Drawing.Size(93, 12);
			this.laCz.TabIndex = 13;
			this.laCz.Text = "지역별 보정계수";
			// 
			// txtCz
			// 
			this.txtCz.Location = new System.Drawing.Point(195, 45);
			this.txtCz.Name = "txtCz";
			this.txtCz.Size = new System.Drawing.Size(121, 21);
			this.txtCz.TabIndex = 11;
			this.txtCz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCz.TransValue = true;
			this.txtCz.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtCz.UnitValue = 0;
			this.txtCz.valueTypeDouble = true;
			// 
			// laCb
			// 
			this.laCb.AutoSize = true;
			this.laCb.Location = new System.Drawing.Point(6, 76);
			this.laCb.Name = "laCb";
			this.laCb.Size = new System.Drawing.Size(121, 12);
			this.laCb.TabIndex = 14;
			this.laCb.Text = "제방 규모별 보정계수";
			// 
			// txtKH
			// 
			this.txtKH.Location = new System.Drawing.Point(200, 126);
			this.txtKH.Name = "txtKH";
			this.txtKH.Size = new System.Drawing.Size(121, 21);
			this.txtKH.TabIndex = 3;
			this.txtKH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtKH.TransValue = true;
			this.txtKH.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtKH.UnitValue = 0;
			this.txtKH.valueTypeDouble = true;
			// 
			// rdoCustom
			// 
			this.rdoCustom.AutoSize = true;
			this.rdoCustom.Location = new System.Drawing.Point(11, 128);
			this.rdoCustom.Name = "rdoCustom";
			this.rdoCustom.Size = new System.Drawing.Size(71, 16);
			this.rdoCustom.TabIndex = 2;
			this.rdoCustom.Text = "직접입력";
			this.rdoCustom.UseVisualStyleBackColor = true;
			this.rdoCustom.CheckedChanged += new System.EventHandler(this.rdoCustom_CheckedChanged);
			//
			//  this
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.grbInertia );
			this.Controls.Add( this.grbParam );
			this.Name = "LoadStealPanel";
			this.Size = new System.Drawing.Size(351, 418);
			this.Load += new System.EventHandler(this.LoadStealPanel_Load);

			this.grbParam.ResumeLayout(false);
			this.grbA3.ResumeLayout(false);
			this.grbA3.PerformLayout();
			this.grbA2.ResumeLayout(false);
			this.grbA2.PerformLayout();
			this.grbInertia.ResumeLayout(false);
			this.grbInertia.PerformLayout();
			this.grbKH.ResumeLayout(false);
			this.grbKH.PerformLayout();
			this.grbPrev.ResumeLayout(false);
			this.grbPrev.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Data2Dlg reads from this object and Dlg2Data writes into it.
		/// </summary>
		public T_SLOD_CS Slod
		{
			get { return _Slod; }
			set { _Slod = value; }
		}
		

		#region definition
		/// <summary>
		/// Table positions match the cmbKgo and cmbCb items added in InitCtrls, so reordering
		/// either side changes the values picked.
		/// </summary>
		double[] KGOVALUE = new double[]{ 0.12, 0.15, 0.18 };
		/// <summary>
		/// Cb multipliers indexed by the cmbCb choice: 1 for B/H up to 10, 0.9 above 10 up to 20,
		/// and 0.8 above 20.
		/// </summary>
		double[] CBVALUE = new double[]{ 1, 0.9, 0.8 };
		#endregion

		public LoadStealPanel()
		{
			this.InitializeComponent();
			this.ApplyLanguage();
			// The combo items must exist before Data2Dlg sets SelectedIndex.
			this.InitCtrls();
		}

		/// <summary>
		/// Replaces the designer captions with ADP.TM lookups, so it must run after
		/// InitializeComponent has created the controls.
		/// </summary>
		protected void ApplyLanguage()
		{
			this.grbInertia.Text = ADP.TM._LS("IDS_SOLI_SLOD_INERTIA");
			this.grbKH.Text = ADP.TM._LS("IDS_SOLI_SLOD_KH");
			this.rdoKH.Text = ADP.TM._LS("IDS_SOLI_SLOD_PREV_STURUCTURE");
			this.laKGO.Text = ADP.TM._LS("IDS_SOLI_SLOD_KGO");
			this.laCz.Text = ADP.TM._LS("IDS_SOLI_SLOD_CZ");
			this.laCb.Text = ADP.TM._LS("IDS_SOLI_SLOD_CB");
			this.rdoCustom.Text = ADP.TM._LS("IDS_SOLI_SLOD_CUSTOM");
			this.laAd.Text = ADP.TM._LS("IDS_SOLI_SLOD_AD");
			this.grbParam.Text = ADP.TM._LS("IDS_SOLI_SLOD_EARTH_PRES");
			this.grbA2.Text = ADP.TM._LS("IDS_SOLI_SLOD_A2");
			this.laA2.Text = ADP.TM._LSX("α2");
			this.chkA2.Text = ADP.TM._LS("IDS_SOLI_SLOD_AUTO");
			this.grbA3.Text = ADP.TM._LS("IDS_SOLI_SLOD_A3");
			this.laBU.Text = ADP.TM._LS("IDS_SOLI_SLOD_BU");
			this.laBb.Text = ADP.TM._LS("IDS_SOLI_SLOD_BB");
			this.chkBb.Text = ADP.TM._LS("IDS_SOLI_SLOD_AUTO");
			this.chkBu.Text = ADP.TM._LS("IDS_SOLI_SLOD_AUTO");

		}

		/// <summary>
		/// Bb and BU take length units, while the coefficient boxes have no unit. The combo items
		/// are appended, so each further call adds three more entries to each list.
		/// </summary>
		public void InitCtrls()
		{
			this.txtA2.SetUnitType(D_UNITSYS._NONE);
			this.txtBb.SetUnitType(D_UNITSYS._LENGTH);
			this.txtBU.SetUnitType(D_UNITSYS._LENGTH);
			this.unitBb.SetUnitType(D_UNITSYS._LENGTH);
			this.unitBU.SetUnitType(D_UNITSYS._LENGTH);
			this.txtCz.SetUnitType(D_UNITSYS._NONE);
			this.txtAd.SetUnitType(D_UNITSYS._NONE);
			this.txtKH.SetUnitType(D_UNITSYS._NONE);
			this.cmbKgo.Items.AddRange(new object[]{ ADP.TM._LS("IDS_SOLI_KGO_1"),
													ADP.TM._LS("IDS_SOLI_KGO_2"),
													ADP.TM._LS("IDS_SOLI_KGO_3") });
			this.cmbCb.Items.AddRange( new object[]{ ADP.TM._LSX("B/H<=10"),
													ADP.TM._LSX("10<B/H<=20"),
													ADP.TM._LSX("20<B/H") } );
		}

		/// <summary>
		/// _Slod must be set first. Setting Checked here can raise the handlers, which write the
		/// flag back into _Slod and update the box state.
		/// </summary>
		public void Data2Dlg()
		{
			// KH
			this.rdoKH.Checked = _Slod.bKH;
			// Setting the second radio after the first leaves exactly one checked, whether or not
			// the first change cleared the other.
			this.rdoCustom.Checked = !_Slod.bKH;
			// The stored index must be a valid item index from InitCtrls.
			this.cmbKgo.SelectedIndex = _Slod.nKgo;
			this.txtCz.SetValue( _Slod.dCz );
			this.cmbCb.SelectedIndex = _Slod.nCb;
			this.txtKH.SetValue( _Slod.dKH );
			this.txtAd.SetValue( _Slod.dAd );
			// SetEnableKH reads _Slod.bKH rather than the radios, so it needs the flag already in
			// place; here it is taken straight from the record.
			this.SetEnableKH();

			this.chkA2.Checked = _Slod.bA2;
			this.chkBu.Checked = _Slod.bBu;
			this.chkBb.Checked = _Slod.bBb;
			this.txtA2.SetValue( _Slod.dA2 );
			this.txtBU.SetValue( _Slod.dBu );
			this.txtBb.SetValue( _Slod.dBb );
			
			// An automatic-calculation value cannot be edited by hand, so its box is disabled
			// while the flag is set.
			if( _Slod.bA2 )
				txtA2.Enabled = false;
			else
				txtA2.Enabled = true;

			if( _Slod.bBb )
				txtBb.Enabled = false;
			else
				txtBb.Enabled = true;

			if( _Slod.bBu )
				txtBU.Enabled = false;
			else
				txtBU.Enabled = true;
		}

		/// <summary>
		/// This always returns true.
		/// </summary>
		public bool Dlg2Data()
		{
			// KH
			_Slod.bKH = this.rdoKH.Checked;
			// Indices and typed values are stored in both modes; in direct-entry mode dKH stays
			// exactly as typed.
			_Slod.nKgo = this.cmbKgo.SelectedIndex;
			_Slod.dCz = this.txtCz.GetValue();
			_Slod.nCb = this.cmbCb.SelectedIndex;
			_Slod.dKH = this.txtKH.GetValue();
			_Slod.dAd = this.txtAd.GetValue();

			_Slod.bA2 = this.chkA2.Checked;
			_Slod.bBu = this.chkBu.Checked;
			_Slod.bBb = this.chkBb.Checked;
			_Slod.dA2 = this.txtA2.GetValue();
			_Slod.dBu = this.txtBU.GetValue();
			_Slod.dBb = this.txtBb.GetValue();

			// In direct-entry mode dKgo and dCb are left as they were, so they keep whatever an
			// earlier derived save computed.
			if( _Slod.bKH )
			{
				// Both combo indices must be 0 to 2 here. An unselected combo gives -1, which is
				// outside the tables.
				_Slod.dKgo = KGOVALUE[_Slod.nKgo];
				_Slod.dCb = CBVALUE[_Slod.nCb];
				// When the derived option is chosen, any typed KH is replaced by Cb × kgo × Cz.
				// For example, with kgo index 1 (0.15), Cb index 1 (0.9) and Cz 1.0, KH is 0.135.
				_Slod.dKH = CBVALUE[_Slod.nCb] * KGOVALUE[_Slod.nKgo] * _Slod.dCz;
			}
		
			return true;
		}

		/// <summary>
		/// Only one route to KH is editable at a time: the kgo, Cz and Cb group when bKH is set,
		/// the typed KH box otherwise.
		/// </summary>
		private void SetEnableKH()
		{
			if( _Slod.bKH )
			{
				this.grbPrev.Enabled = true;
				txtKH.Enabled = false;
			}
			else
			{
				this.grbPrev.Enabled = false;
				txtKH.Enabled = true;
			}
		}

		#region Internal EVENT

		private void chkA2_CheckedChanged( object sender, EventArgs e )
		{
			_Slod.bA2 = this.chkA2.Checked;
			// Only the flag and the box state change, so values typed but not yet stored by
			// Dlg2Data are kept.
			this.txtA2.Enabled = !this.chkA2.Checked;
		}

		private void chkBu_CheckedChanged( object sender, EventArgs e )
		{
			_Slod.bBu = this.chkBu.Checked;
			this.txtBU.Enabled = !this.chkBu.Checked;
		}

		private void chkBb_CheckedChanged( object sender, EventArgs e )
		{
			_Slod.bBb = this.chkBb.Checked;
			this.txtBb.Enabled = !this.chkBb.Checked;
		}

        private void rdoCustom_CheckedChanged(object sender, EventArgs e)
		{
			// Reading rdoKH instead of rdoCustom keeps bKH's meaning as "derived option chosen",
			// whichever button raised the event.
			_Slod.bKH = this.rdoKH.Checked;
			this.SetEnableKH();
		}

        /// <summary>
        /// Both radio handlers read rdoKH, so whichever one fires, bKH follows the derived option.
        /// </summary>
        private void rdoKH_CheckedChanged(object sender, EventArgs e)
		{
			_Slod.bKH = this.rdoKH.Checked;
			this.SetEnableKH();
		}

        private void LoadStealPanel_Load(object sender, EventArgs e)
        {

        }
        #endregion
	}
}
