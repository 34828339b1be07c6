/*
 * Runs a dialog that turns the frame elements or element edges selected in the view into surface
 * springs, either point springs or elastic links, and writes them through the open document's mesh
 * adapter. The constructor builds the controls, adds the two set combos, localizes the texts and
 * hooks the type combo. On Load, InitCtrls selects frame, stacks the two option groups in one
 * spot, shrinks the form and zeroes each numeric input with its unit type. OK and Apply both call
 * Dlg2Data, which reads the selection and the chosen option and calls AddSurfaceSpring_Point or
 * AddSurfaceSpring_Elink. OK closes on success and Apply clears the selection, while the radio and
 * check-box handlers decide which inputs are shown or enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using GTS2D_adp;
using MAF.UI.Forms;
using MLib;

using DBAdapter = GTS2D_adp.DBAdapter;

using TM = GTS2D_adp.TM;



namespace CymeVio
{
	/// <summary>
	/// Dialog that converts selected frame elements or element edges into surface springs or elastic links.
	/// </summary>
	public class CreateSurfaceSpring : SFormBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label lblElementWidth;
		private System.Windows.Forms.GroupBox grpObject;
		private System.Windows.Forms.GroupBox grpConvertTo;
		private System.Windows.Forms.RadioButton rdoElasticLink;
		private System.Windows.Forms.RadioButton rdoPointSpring;
		private System.Windows.Forms.GroupBox grpPointSpring;
		private System.Windows.Forms.Label lblKX;
		private System.Windows.Forms.Label lblModulus2;
		private GTS2D_adp.UnitLable untCz;
		private System.Windows.Forms.Label lblCz;
		private GTS2D_adp.UnitLable untCx;
		private System.Windows.Forms.Label lblCx;
		private System.Windows.Forms.CheckBox chkDamping;
		private GTS2D_adp.UnitLable untKz;
		private System.Windows.Forms.Label lblKz;
		private GTS2D_adp.UnitLable untKX;
		private System.Windows.Forms.GroupBox grpElasticLink;
		private System.Windows.Forms.CheckBox chkTensionOnly;
		private GTS2D_adp.UnitLable untLength;
		private System.Windows.Forms.Label lblLength;
		private GTS2D_adp.UnitLable untModulus;
		private System.Windows.Forms.Label lblModulus;
		private System.Windows.Forms.ComboBox cmbDirection;
		private System.Windows.Forms.Label lblDirection;
		private System.Windows.Forms.CheckBox chkCompressOnly;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnApply;
		/// <summary>
		/// Its selection supplies the keys Dlg2Data converts, and its SelectType filter is switched
		/// by cmbType_SelectedIndexChanged.
		/// </summary>
		private GTS2D_adp.SelectButton btnSelectElements;
		private System.Windows.Forms.GroupBox grpMeshSet;
		private System.Windows.Forms.Button btnMeshSet;
		private GTS2D_adp.MeshSetComboBox cmbMeshSet;
		private GTS2D_adp.UnitText edtElementWidth;
		private GTS2D_adp.UnitLable untElementWidth;
		private GTS2D_adp.UnitText edtKX;
		private GTS2D_adp.UnitText edtKz;
		private GTS2D_adp.UnitText edtCz;
		private GTS2D_adp.UnitText edtCx;
		private GTS2D_adp.UnitText edtModulus;
		private GTS2D_adp.UnitText edtLength;
		private System.Windows.Forms.GroupBox grpSupport;
		private System.Windows.Forms.Button btnBndrSet;
		private System.Windows.Forms.Label lblBndrSet;
		private System.Windows.Forms.CheckBox ChkSupport;
		private GTS2D_adp.BndrSetComboBox cmbBndrSet;
		//
		public CreateSurfaceSpring() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it positions cmbBndrSet from lblBndrSet,
			// which must already exist.
			InitializeUserComponent();
			// Must follow InitializeComponent so the localized texts and combo items replace the
			// designer's Korean ones.
			ApplyLanguage();
			// Hooked here so that setting cmbType.SelectedIndex in InitCtrls, which runs on Load,
			// already updates the selection filter.
			InitEventHandler();

			// Matches the designer default, where rdoPointSpring starts checked; the designer sets
			// that before hooking CheckedChanged, so the radio handler never runs for it.
			grpPointSpring.Show();
			grpElasticLink.Hide();

			// The link-end group belongs to the elastic-link option and stays hidden until that
			// radio button is chosen.
			grpSupport.Hide();
		}

		public void InitializeUserComponent()
		{
			// Created in code rather than in InitializeComponent, and given the designer's
			// components container, which Dispose disposes.
			cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
			// 
			// cmbMeshSet
			// 
			this.cmbMeshSet.DisplayMember = "strValue";
			// Items show strValue and are keyed by Key, as with cmbBndrSet below; Dlg2Data reads
			// only the Text.
			this.cmbMeshSet.ValueMember = "Key";
			this.cmbMeshSet.FormattingEnabled = true;
			// The location is relative to grpMeshSet, where the combo ends up; at width 228 it
			// ends at x 234, just left of btnMeshSet at 240.
			this.cmbMeshSet.Location = new System.Drawing.Point(6, 19);
			this.cmbMeshSet.Name = "cmbMeshSet";
			this.cmbMeshSet.Size = new System.Drawing.Size(228, 20);
			this.cmbMeshSet.TabIndex = 0;
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(ManualSupports));

			cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
			// 
			// cmbBndrSet
			// 
			this.cmbBndrSet.DisplayMember = "strValue";
			this.cmbBndrSet.DropDownHeight = 200;
			this.cmbBndrSet.FormattingEnabled = true;
			this.cmbBndrSet.IntegralHeight = false;
			// Sits 5 pixels right of the label on its row: with lblBndrSet at (6, 19) and 55 wide
			// this gives (66, 19), and at 145 wide the combo ends at 211, left of btnBndrSet at
			// 237.
			this.cmbBndrSet.Location = new System.Drawing.Point(this.lblBndrSet.Location.X + this.lblBndrSet.Width + 5, this.lblBndrSet.Location.Y);
			this.cmbBndrSet.Name = "cmbBndrSet";
			this.cmbBndrSet.Size = new System.Drawing.Size(145, 20);
			this.cmbBndrSet.TabIndex = 1;
			this.cmbBndrSet.ValueMember = "Key";

			// Adding the combos to a group box further down moves them there, since a control has
			// only one parent.
			Controls.Add(cmbMeshSet);
			Controls.Add(cmbBndrSet);
			// 
			// grpMeshSet
			// 
			this.grpMeshSet.Controls.Add(this.cmbMeshSet);

			// 
			// grpSupport
			// 
			this.grpSupport.Controls.Add(this.cmbBndrSet);
		}

		/// <summary>
		/// Each text comes from TM._LS by resource key and replaces the Korean text set in the
		/// designer.
		/// </summary>
		protected override void ApplyLanguage()
		{
			//
			this.lblType.Text = (TM._LS("IDS_KIND"));
			
			// GetElemType compares against these exact strings, and the item order must match its
			// 0 and 1 results.
			this.cmbType.Items.Clear();
			this.cmbType.Items.AddRange(new object[]{
			(TM._LS("IDS_CMD_CREATSURFSPR_FRAME")),
			(TM._LS("IDS_CMD_CREATSURFSPR_EDGE"))});

			this.lblElementWidth.Text = (TM._LS("IDS_CMD_CREATSURFSPR_ELEM_WIDTH"));
			this.grpObject.Text = (TM._LS("IDS_OBJECT"));
			//
			this.btnSelectElements.Text = TM._LS("IDS_CMD_SELECT_ELEMENT");
			
			this.grpConvertTo.Text = (TM._LS("IDS_CMD_CREATSURFSPR_CONVERT"));
			this.rdoElasticLink.Text = (TM._LS("IDS_CMD_ELASTIC_LINK"));
			this.rdoPointSpring.Text = (TM._LS("IDS_CMD_CREATSURFSPR_SPRING"));

			this.chkDamping.Text = (TM._LS("IDS_CMD_CREATSURFSPR_DAMPING"));

			this.lblModulus2.Text = (TM._LS("IDS_CMD_CREATSURFSPR_MODULUS"));

			this.chkCompressOnly.Text = (TM._LS("IDS_CMD_CREATSURFSPR_COMPRESS"));
			this.chkTensionOnly.Text = (TM._LS("IDS_CMD_CREATSURFSPR_TENSION"));
			this.lblLength.Text = (TM._LS("IDS_CMD_CREATSURFSPR_ELEM_LENGTH"));
			this.lblModulus.Text = (TM._LS("IDS_CMD_CREATSURFSPR_MODULUS2"));
			// Cleared first so the designer's six items are replaced rather than doubled.
			this.cmbDirection.Items.Clear(); 
			// GetDirection maps these items by text to 0..5, so their order and texts must stay in
			// step with it.
			this.cmbDirection.Items.AddRange(new object[]{
			"+X",
			"-X",
			"+Z",
			"-Z",
			(TM._LS("IDS_CMD_CREATSURFSPR_NORMAL_DIR_P")),
			(TM._LS("IDS_CMD_CREATSURFSPR_NORMAL_DIR_M"))});
			this.lblDirection.Text = (TM._LS("IDS_DIRECTION"));

			this.btnOK.Text = (TM._LS("IDS_OK"));
			this.btnClose.Text = (TM._LS("IDS_CLOSE"));
			this.btnApply.Text = (TM._LS("IDS_APPLY"));
			this.grpMeshSet.Text = (TM._LS("IDS_MESH_SET"));

			//
			this.Text = (TM._LS("IDS_CMD_CREATSURFSPR"));
			this.ChkSupport.Text = (TM._LS("IDS_SWX_CMD_FIX_LINK_END"));

			this.lblBndrSet.Text = (TM._LS("IDS_BOUNDARY_SET"));
		}

		/// <summary>
		/// Called on Load and from Reset. It resets the type combo, the layout and the numeric
		/// inputs only; the radio buttons and check boxes keep their current state.
		/// </summary>
		public override void InitCtrls()
		{
			//반드시 필요합니다.
			cmbMeshSet.Initialize();

			//프레임으로 초기화시킴
			cmbType.SelectedIndex = 0;

			// The two option groups share one spot and only one is visible at a time.
			grpElasticLink.Location = grpPointSpring.Location;

			// Places the link-end group 10 pixels below the elastic-link group, where the
			// point-spring group would otherwise sit.
			grpSupport.Location = new System.Drawing.Point(grpElasticLink.Location.X, grpElasticLink.Location.Y + grpElasticLink.Height + 10);

			// With grpPointSpring at y 230 and 192 high, it ends at 422; the link-end group lands
			// at 230 + 133 + 10 = 373 and, 49 high, also ends at 422, so both layouts fit above
			// the buttons at y 429 in a height of 460.
			int width = ClientSize.Width;

			// Shrinks the designer height of 662 to 460, the size needed while the groups overlap.
			ClientSize = new Size(width, 460);

			//
			edtElementWidth.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
			untElementWidth.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
			// Each input gets its unit type before it is cleared and zeroed; the same three steps
			// repeat for every box below.
			edtElementWidth.ResetText();
			edtElementWidth.SetValue(0);
			
			//
			edtKX.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
			// Kx, Kz and the elastic-link modulus use the density unit type, overriding the length
			// type the designer gave every numeric box.
			untKX.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
			edtKX.ResetText();
			edtKX.SetValue(0);
			//					
			edtKz.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
			untKz.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
			edtKz.ResetText();
			edtKz.SetValue(0);
			//	
			edtCx.SetUnitType(gdbAdapter.D_UNITSYS._FTIME_L3);
			// Damping uses the _FTIME_L3 unit type, and these boxes are zeroed even while
			// chkDamping leaves them disabled.
			untCx.SetUnitType(gdbAdapter.D_UNITSYS._FTIME_L3);
			edtCx.ResetText();
			edtCx.SetValue(0);

			//			
			edtCz.SetUnitType(gdbAdapter.D_UNITSYS._FTIME_L3);
			untCz.SetUnitType(gdbAdapter.D_UNITSYS._FTIME_L3);
			edtCz.ResetText();
			edtCz.SetValue(0);
		
			// 탄성링크
			edtModulus.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
			untModulus.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
			edtModulus.ResetText();
			edtModulus.SetValue(0);
			//					
			edtLength.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
			untLength.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
			edtLength.ResetText();
			edtLength.SetValue(0);
		}

		// DataBase에 data를 저장합니다.
		public override bool Dlg2Data()
		{
			// 뷰에서 선택된 객체 keys를 넘겨줍니다.
			// 3차원에서 만들어진 Point, Line 등을 의미...
			DBAdapter DBA = DBAdapter.GetDocPoint();
			// No open database means nothing is saved, and OK and Apply leave the dialog as it is.
			if(!DBA.isConnectDB())
				return false;

			// Read before any edge conversion, so for the edge type these are still the edge keys
			// as picked in the view.
			List<uint> lstElemKeys = btnSelectElements.GetSelectedKeyList();
			// An empty selection shows a message and returns false, so OK does not close and Apply
			// does not deselect.
			if(lstElemKeys.Count < 1)
			{
				MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
				return false;
			}
			//
			var edgeSides = new List<int>();

			// 현재 타입을 조사하여, 해당되는 요소들만 선정해야 한다.
			int nElemType = GetElemType();
			// For edges the selection holds edge keys, which are swapped for owning element keys;
			// edgeSides is filled in parallel, one side per element. For frames edgeSides stays
			// empty.
			if(nElemType == 1) // Note: _EDGE
			{
				//요소변 키값을 노드정보가 있는 실제 요소의 키를 바꿔주어야 함.
				var actualElemKeys = new List<uint>();
				Dictionary<uint, EdgeSide> edgeSideDic = btnSelectElements.GetSelectedEdgeDictionary();

				EdgeSide.GetMatchedKeySideArray(lstElemKeys, edgeSideDic, actualElemKeys, edgeSides);

				// From here on lstElemKeys holds element keys, so it can differ in count or order
				// from the selection.
				lstElemKeys = actualElemKeys;
			}
			//
			string meshsetName = cmbMeshSet.Text;
			// An empty mesh set name is replaced with a fresh name from the mesh adapter rather
			// than rejected.
			if(meshsetName == string.Empty)
				meshsetName = GetNewMeshName();

			// common
			double wElement = edtElementWidth.GetValue();

			// Point Spring 체크상태
			if(rdoPointSpring.Checked)
			{
				// edit data
				double spKx = edtKX.GetValue();
				double spKz = edtKz.GetValue();

				// The damping values are read even when the box is clear; the flag is passed with
				// them to the adapter.
				bool spDamping = chkDamping.Checked;
				double spdCx = edtCx.GetValue();
				double spdCz = edtCz.GetValue();

				// Command
				return DBA.meshAdapter.AddSurfaceSpring_Point(meshsetName, lstElemKeys, edgeSides,
					nElemType, wElement, spKx, spKz, spDamping, spdCx, spdCz); 
			}
			else if(rdoElasticLink.Checked)
			{	
				// 지지점 구속 여부
				bool support = ChkSupport.Checked;
				// A boundary set name is needed only when the fixed-end box is ticked.
				string strSupport = cmbBndrSet.Text;

				if(support && strSupport == string.Empty)
				{
					MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
					return false;
				}

				// direction
				int nDirection = GetDirection();
				// 
				double elModulus = edtModulus.GetValue();
				double elLength = edtLength.GetValue();
				// Stays 0 when neither box is ticked.
				int nOnlyComperssTension = 0;

				// 0:NONE 1: TENsion Only, 2: Compress Only
				if(chkTensionOnly.Checked)
					nOnlyComperssTension = 1;
				// If both boxes were ticked, compression-only wins with 2; the click handlers
				// normally keep only one ticked.
				if(chkCompressOnly.Checked)
					nOnlyComperssTension = 2;

				// The adapter's bool becomes Dlg2Data's result. strSupport is passed even when
				// support is false, when it may be empty.
				return DBA.meshAdapter.AddSurfaceSpring_Elink(meshsetName, lstElemKeys, edgeSides,
					nElemType, wElement, nDirection, elModulus, elLength, nOnlyComperssTension, support, strSupport); 
			}
			// Reached only when neither radio button is checked.
			return false;
		}

		/// <summary>
		/// Only the type combo is hooked here; every other handler is wired in InitializeComponent.
		/// </summary>
		private void InitEventHandler()
		{
			// cmd type 변경 : 프레임, 요소경계선
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
		}

		private string GetNewMeshName()
		{
			DBAdapter DBA = DBAdapter.GetDocPoint();
			// Returns an empty name when no document is open.
			if (DBA == null)
				return "";

			// The fresh name is used as the target mesh set name in Dlg2Data.
			return DBA.meshAdapter.GetNewMeshSet();
		}

		//
		private int GetElemType()
		{
			// Matches the localized text rather than the index; an unmatched item falls back to 0,
			// which means frame.
			string strType = cmbType.SelectedItem.ToString();

			// TM._LS is called on each comparison, so this matches the items ApplyLanguage added
			// with the same keys.
			if(strType == TM._LS("IDS_CMD_CREATSURFSPR_FRAME"))
				return 0;
			if(strType == TM._LS("IDS_CMD_CREATSURFSPR_EDGE"))
				return 1;

			return 0;
		}
		//
		private int GetDirection()
		{
			// Matches the localized text rather than the index. Any unmatched text falls back to
			// 0, +X, and a null selection throws.
			string strDir = cmbDirection.SelectedItem.ToString();

			if(strDir == "+X")
				return 0;
			if(strDir == "-X")
				return 1;
			if(strDir == "+Z")
				return 2;
			if(strDir == "-Z")
				return 3;
			// The two normal directions are localized, so they are matched through the same keys
			// ApplyLanguage used.
			if(strDir == TM._LS("IDS_CMD_CREATSURFSPR_NORMAL_DIR_P"))
				return 4;
			if(strDir == TM._LS("IDS_CMD_CREATSURFSPR_NORMAL_DIR_M"))
				return 5;

			return 0;
		}
		

		// Change defaults of the form.
		private void Reset()
		{			
			// Clears the viewport selection first so the reset form does not carry over old keys.
			btnSelectElements.DeselectSelectedKeys();

			// InitCtrls sets cmbType back to index 0; if edges had been chosen, that raises
			// cmbType_SelectedIndexChanged and restores the frame selection filter.
			InitCtrls();
		}


		//******************************************************
		// Event handling methods
		// 
		#region Evnet Handler
		private void OnLoadForm(object sender, System.EventArgs e)
		{
			// The same call serves Reset, so the load state and the reset state of the inputs
			// match.
			InitCtrls();

			// The damping inputs start out enabled in the designer, so their enabled state is
			// synced to the check box here.
			lblCx.Enabled = edtCx.Enabled = untCx.Enabled = chkDamping.Checked;
			lblCz.Enabled = edtCz.Enabled = untCz.Enabled = chkDamping.Checked;
		}
		// General button event handlers...
		// Reset
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			Reset();
		}
		// OK
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// OK closes only when Dlg2Data succeeds; on failure the dialog stays open with its
			// inputs.
			if(Dlg2Data())
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		// Cancel
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// btnClose also carries DialogResult.Cancel from the designer, so this sets the same
			// result before closing.
			DialogResult = DialogResult.Cancel;
			Close();
		}
		// Apply
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if(Dlg2Data())
			{
				// Apply keeps the dialog open, and it clears the selection so the next Apply does
				// not convert the same objects again.
				btnSelectElements.DeselectSelectedKeys();
			}
		}


		// RadioButton check event handlers...
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons share this handler, and the sender decides which group is shown.
			if(sender == rdoPointSpring)
			{
				// about stiffness
				grpPointSpring.Show();
				// The branch is picked from the sender alone, not from its Checked state.
				grpElasticLink.Hide();
				grpSupport.Hide();
			}
			else
			{	
				// about stiffness
				grpPointSpring.Hide();
				// Setting the direction here gives cmbDirection a selection before GetDirection
				// reads it, since the designer leaves the combo unselected.
				grpElasticLink.Show();
				grpSupport.Show();
				// The direction is reset to +X every time elastic link is chosen.
				cmbDirection.SelectedIndex = 0;
			}
		}
		//
		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			// 프레임 일 때,
			if(cmbType.SelectedIndex == 0) 
				btnSelectElements.SelectType = SelectType.ELEM_FRAME_TYPES;
			else // 경계선 일 때,
				btnSelectElements.SelectType = SelectType.ELEM_EDGE_TRIS_QUADS_TYPES;
		}

		//
		private void chkComp_CheckedChanged(object sender, System.EventArgs e)
		{
			// Wired to Click, so unticking the other box here does not call the other handler
			// back.
			if(chkTensionOnly.Checked)
				chkTensionOnly.Checked = false;
		}
		//
		private void chkTens_CheckedChanged(object sender, System.EventArgs e)
		{
			// Mirrors chkComp_CheckedChanged: a click on tension clears compression, so user
			// clicks leave at most one box ticked.
			if(chkCompressOnly.Checked)
				chkCompressOnly.Checked = false;
		}

		// 
		private void chkDamping_CheckedChanged(object sender, System.EventArgs e)
		{
			// Wired to Click, so this runs only on user clicks; a programmatic change to Checked
			// must repeat these lines.
			lblCx.Enabled = edtCx.Enabled = untCx.Enabled = chkDamping.Checked;
			lblCz.Enabled = edtCz.Enabled = untCz.Enabled = chkDamping.Checked;
		}
		//
		private void OnClickBtnMeshSet(object sender, System.EventArgs e)
		{
			// The mesh set dialog opens modally; a form shown with ShowDialog is not disposed when
			// it closes, hence the explicit Dispose.
			MeshSet MS = new MeshSet();
			MS.SetInitPos(MFormBaseInitPos.CENTER);
			MS.ShowDialog(this);
			MS.Dispose();
		}

		// Called when help key is pressed.
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			DBAdapter DBA = DBAdapter.GetDocPoint();
			// Without an open database the help request is ignored.
			if(!DBA.isConnectDB())
				return;

			FormMainBase frmMain = DBA.CtrlManager.FormMain;
			// Forwards the request to the main form's online help when a main form exists.
			if (frmMain != null)
				frmMain.ExecuteOnlineHelp(sender, hlpevent);
		}


		// About link end.
		private void ChkSupport_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only enables or disables the boundary-set inputs. Dlg2Data still reads
			// cmbBndrSet.Text either way.
			if(ChkSupport.Checked)
			{
				// Wired to CheckedChanged, unlike the other check boxes, so programmatic changes
				// update these controls too. The designer ticks ChkSupport before hooking this
				// handler, so the inputs start enabled to match.
				lblBndrSet.Enabled = true;
				cmbBndrSet.Enabled = true;
				btnBndrSet.Enabled = true;
			}
			else
			{
				lblBndrSet.Enabled = false;
				cmbBndrSet.Enabled = false;
				btnBndrSet.Enabled = false;
			}
		}
		// About link end.
		private void btnBndrSet_Click(object sender, EventArgs e)
		{
			// Same modal pattern as OnClickBtnMeshSet, for the boundary set dialog.
			BoundarySet BS = new BoundarySet();
			BS.SetInitPos(MFormBaseInitPos.CENTER);
			BS.ShowDialog(this);
			BS.Dispose();
		}



		#endregion

		#region Component Designer generated code
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only when disposing is true; in both cases the base class
			// disposes afterwards.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays the form out at 292 by 662 with the option groups stacked: point spring at y 230,
		/// elastic link at 470 and link end at 604, which InitCtrls later rearranges. AcceptButton
		/// is btnApply, so Enter applies without closing.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(CreateSurfaceSpring));
			this.lblType = new System.Windows.Forms.Label();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.lblElementWidth = new System.Windows.Forms.Label();
			this.grpObject = new System.Windows.Forms.GroupBox();
			this.untElementWidth = new GTS2D_adp.UnitLable(this.components);
			this.edtElementWidth = new GTS2D_adp.UnitText(this.components);
			this.btnSelectElements = new GTS2D_adp.SelectButton();
			this.grpConvertTo = new System.Windows.Forms.GroupBox();
			this.rdoElasticLink = new System.Windows.Forms.RadioButton();
			this.rdoPointSpring = new System.Windows.Forms.RadioButton();
			this.grpPointSpring = new System.Windows.Forms.GroupBox();
			this.edtCz = new GTS2D_adp.UnitText(this.components);
			this.edtCx = new GTS2D_adp.UnitText(this.components);
			this.edtKz = new GTS2D_adp.UnitText(this.components);
			this.edtKX = new GTS2D_adp.UnitText(this.components);
			this.untCz = new GTS2D_adp.UnitLable(this.components);
			this.lblCz = new System.Windows.Forms.Label();
			this.untCx = new GTS2D_adp.UnitLable(this.components);
			this.lblCx = new System.Windows.Forms.Label();
			this.chkDamping = new System.Windows.Forms.CheckBox();
			this.untKz = new GTS2D_adp.UnitLable(this.components);
			this.lblKz = new System.Windows.Forms.Label();
			this.untKX = new GTS2D_adp.UnitLable(this.components);
			this.lblKX = new System.Windows.Forms.Label();
			this.lblModulus2 = new System.Windows.Forms.Label();
			this.grpElasticLink = new System.Windows.Forms.GroupBox();
			this.edtLength = new GTS2D_adp.UnitText(this.components);
			this.edtModulus = new GTS2D_adp.UnitText(this.components);
			this.chkCompressOnly = new System.Windows.Forms.CheckBox();
			this.chkTensionOnly = new System.Windows.Forms.CheckBox();
			this.untLength = new GTS2D_adp.UnitLable(this.components);
			this.lblLength = new System.Windows.Forms.Label();
			this.untModulus = new GTS2D_adp.UnitLable(this.components);
			this.lblModulus = new System.Windows.Forms.Label();
			this.cmbDirection = new System.Windows.Forms.ComboBox();
			this.lblDirection = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.grpMeshSet = new System.Windows.Forms.GroupBox();
			this.btnMeshSet = new System.Windows.Forms.Button();
			this.grpSupport = new System.Windows.Forms.GroupBox();
			this.ChkSupport = new System.Windows.Forms.CheckBox();
			this.btnBndrSet = new System.Windows.Forms.Button();
			this.lblBndrSet = new System.Windows.Forms.Label();
			this.grpObject.SuspendLayout();
			this.grpConvertTo.SuspendLayout();
			this.grpPointSpring.SuspendLayout();
			this.grpElasticLink.SuspendLayout();
			this.grpMeshSet.SuspendLayout();
			this.grpSupport.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Location = new System.Drawing.Point(9, 21);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(29, 12);
			this.lblType.TabIndex = 0;
			this.lblType.Text = "종류";
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Items.AddRange(new object[] {
            "프레임",
            "요소경계선"});
			this.cmbType.Location = new System.Drawing.Point(87, 17);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(173, 20);
			this.cmbType.TabIndex = 1;
			// 
			// lblElementWidth
			// 
			this.lblElementWidth.AutoSize = true;
			this.lblElementWidth.Location = new System.Drawing.Point(9, 47);
			this.lblElementWidth.Name = "lblElementWidth";
			this.lblElementWidth.Size = new System.Drawing.Size(45, 12);
			this.lblElementWidth.TabIndex = 2;
			this.lblElementWidth.Text = "요소 폭";
			this.lblElementWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpObject
			// 
			this.grpObject.Controls.Add(this.untElementWidth);
			this.grpObject.Controls.Add(this.edtElementWidth);
			this.grpObject.Controls.Add(this.btnSelectElements);
			this.grpObject.Controls.Add(this.lblType);
			this.grpObject.Controls.Add(this.cmbType);
			this.grpObject.Controls.Add(this.lblElementWidth);
			this.grpObject.Location = new System.Drawing.Point(12, 66);
			this.grpObject.Name = "grpObject";
			this.grpObject.Size = new System.Drawing.Size(269, 103);
			this.grpObject.TabIndex = 1;
			this.grpObject.TabStop = false;
			this.grpObject.Text = "객체";
			// 
			// untElementWidth
			// 
			this.untElementWidth.AutoSize = true;
			this.untElementWidth.Location = new System.Drawing.Point(209, 47);
			this.untElementWidth.Name = "untElementWidth";
			this.untElementWidth.Size = new System.Drawing.Size(27, 12);
			this.untElementWidth.TabIndex = 7;
			this.untElementWidth.Text = "mm";
			this.untElementWidth.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			// 
			// edtElementWidth
			// 
			this.edtElementWidth.Location = new System.Drawing.Point(87, 43);
			this.edtElementWidth.Name = "edtElementWidth";
			this.edtElementWidth.Size = new System.Drawing.Size(116, 21);
			this.edtElementWidth.TabIndex = 6;
			this.edtElementWidth.Text = "0";
			this.edtElementWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtElementWidth.TransValue = true;
			this.edtElementWidth.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			this.edtElementWidth.UnitValue = 0D;
			this.edtElementWidth.valueTypeDouble = true;
			// 
			// btnSelectElements
			// 
			this.btnSelectElements.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnSelectElements.Checked = true;
			this.btnSelectElements.GroupControl = null;
			this.btnSelectElements.GroupMode = true;
			this.btnSelectElements.Image = ((System.Drawing.Image)(manager.GetObject("btnSelectElements.Image")));
			this.btnSelectElements.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectElements.InActiveForm = true;
			this.btnSelectElements.Location = new System.Drawing.Point(6, 72);
			this.btnSelectElements.MultiSelectionMode = true;
			this.btnSelectElements.Name = "btnSelectElements";
			this.btnSelectElements.OrgText = "";
			this.btnSelectElements.SelectMode = true;
			this.btnSelectElements.SelectType = GTS2D_adp.SelectType.ELEM_FRAME_AND_EDGE_TYPES;
			this.btnSelectElements.Size = new System.Drawing.Size(255, 23);
			this.btnSelectElements.TabIndex = 5;
			this.btnSelectElements.TabStop = true;
			this.btnSelectElements.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
			this.btnSelectElements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectElements.UseVisualStyleBackColor = true;
			// 
			// grpConvertTo
			// 
			this.grpConvertTo.Controls.Add(this.rdoElasticLink);
			this.grpConvertTo.Controls.Add(this.rdoPointSpring);
			this.grpConvertTo.Location = new System.Drawing.Point(12, 175);
			this.grpConvertTo.Name = "grpConvertTo";
			this.grpConvertTo.Size = new System.Drawing.Size(269, 50);
			this.grpConvertTo.TabIndex = 2;
			this.grpConvertTo.TabStop = false;
			this.grpConvertTo.Text = "전환";
			// 
			// rdoElasticLink
			// 
			this.rdoElasticLink.Location = new System.Drawing.Point(129, 20);
			this.rdoElasticLink.Name = "rdoElasticLink";
			this.rdoElasticLink.Size = new System.Drawing.Size(97, 24);
			this.rdoElasticLink.TabIndex = 1;
			this.rdoElasticLink.Text = "탄성링크";
			this.rdoElasticLink.UseVisualStyleBackColor = true;
			this.rdoElasticLink.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// rdoPointSpring
			// 
			this.rdoPointSpring.Checked = true;
			this.rdoPointSpring.Location = new System.Drawing.Point(11, 20);
			this.rdoPointSpring.Name = "rdoPointSpring";
			this.rdoPointSpring.Size = new System.Drawing.Size(94, 24);
			this.rdoPointSpring.TabIndex = 0;
			this.rdoPointSpring.TabStop = true;
			this.rdoPointSpring.Text = "스프링";
			this.rdoPointSpring.UseVisualStyleBackColor = true;
			this.rdoPointSpring.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// grpPointSpring
			// 
			this.grpPointSpring.Controls.Add(this.edtCz);
			this.grpPointSpring.Controls.Add(this.edtCx);
			this.grpPointSpring.Controls.Add(this.edtKz);
			this.grpPointSpring.Controls.Add(this.edtKX);
			this.grpPointSpring.Controls.Add(this.untCz);
			this.grpPointSpring.Controls.Add(this.lblCz);
			this.grpPointSpring.Controls.Add(this.untCx);
			this.grpPointSpring.Controls.Add(this.lblCx);
			this.grpPointSpring.Controls.Add(this.chkDamping);
			this.grpPointSpring.Controls.Add(this.untKz);
			this.grpPointSpring.Controls.Add(this.lblKz);
			this.grpPointSpring.Controls.Add(this.untKX);
			this.grpPointSpring.Controls.Add(this.lblKX);
			this.grpPointSpring.Controls.Add(this.lblModulus2);
			this.grpPointSpring.Location = new System.Drawing.Point(12, 230);
			this.grpPointSpring.Name = "grpPointSpring";
			this.grpPointSpring.Size = new System.Drawing.Size(269, 192);
			this.grpPointSpring.TabIndex = 3;
			this.grpPointSpring.TabStop = false;
			// 
			// edtCz
			// 
			this.edtCz.Location = new System.Drawing.Point(65, 156);
			this.edtCz.Name = "edtCz";
			this.edtCz.Size = new System.Drawing.Size(100, 21);
			this.edtCz.TabIndex = 17;
			this.edtCz.Text = "0";
			this.edtCz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtCz.TransValue = false;
			this.edtCz.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			this.edtCz.UnitValue = 0D;
			this.edtCz.valueTypeDouble = true;
			// 
			// edtCx
			// 
			this.edtCx.Location = new System.Drawing.Point(65, 127);
			this.edtCx.Name = "edtCx";
			this.edtCx.Size = new System.Drawing.Size(100, 21);
			this.edtCx.TabIndex = 16;
			this.edtCx.Text = "0";
			this.edtCx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtCx.TransValue = false;
			this.edtCx.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			this.edtCx.UnitValue = 0D;
			this.edtCx.valueTypeDouble = true;
			// 
			// edtKz
			// 
			this.edtKz.Location = new System.Drawing.Point(65, 69);
			this.edtKz.Name = "edtKz";
			this.edtKz.Size = new System.Drawing.Size(100, 21);
			this.edtKz.TabIndex = 15;
			this.edtKz.Text = "0";
			this.edtKz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtKz.TransValue = false;
			this.edtKz.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			this.edtKz.UnitValue = 0D;
			this.edtKz.valueTypeDouble = true;
			// 
			// edtKX
			// 
			this.edtKX.Location = new System.Drawing.Point(65, 40);
			this.edtKX.Name = "edtKX";
			this.edtKX.Size = new System.Drawing.Size(100, 21);
			this.edtKX.TabIndex = 14;
			this.edtKX.Text = "0";
			this.edtKX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtKX.TransValue = false;
			this.edtKX.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			this.edtKX.UnitValue = 0D;
			this.edtKX.valueTypeDouble = true;
			// 
			// untCz
			// 
			this.untCz.AutoSize = true;
			this.untCz.Location = new System.Drawing.Point(169, 161);
			this.untCz.Name = "untCz";
			this.untCz.Size = new System.Drawing.Size(92, 12);
			this.untCz.TabIndex = 13;
			this.untCz.Text = "tonf*sec/mm^3";
			this.untCz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untCz.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			// 
			// lblCz
			// 
			this.lblCz.AutoSize = true;
			this.lblCz.Location = new System.Drawing.Point(22, 161);
			this.lblCz.Name = "lblCz";
			this.lblCz.Size = new System.Drawing.Size(21, 12);
			this.lblCz.TabIndex = 11;
			this.lblCz.Text = "Cz";
			this.lblCz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// untCx
			// 
			this.untCx.AutoSize = true;
			this.untCx.Location = new System.Drawing.Point(169, 132);
			this.untCx.Name = "untCx";
			this.untCx.Size = new System.Drawing.Size(92, 12);
			this.untCx.TabIndex = 10;
			this.untCx.Text = "tonf*sec/mm^3";
			this.untCx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untCx.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			// 
			// lblCx
			// 
			this.lblCx.AutoSize = true;
			this.lblCx.Location = new System.Drawing.Point(22, 132);
			this.lblCx.Name = "lblCx";
			this.lblCx.Size = new System.Drawing.Size(21, 12);
			this.lblCx.TabIndex = 8;
			this.lblCx.Text = "Cx";
			this.lblCx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkDamping
			// 
			this.chkDamping.AutoSize = true;
			this.chkDamping.Location = new System.Drawing.Point(8, 104);
			this.chkDamping.Name = "chkDamping";
			this.chkDamping.Size = new System.Drawing.Size(114, 16);
			this.chkDamping.TabIndex = 7;
			this.chkDamping.Text = "감쇠 상수 / 면적";
			this.chkDamping.UseVisualStyleBackColor = true;
			this.chkDamping.Click += new System.EventHandler(this.chkDamping_CheckedChanged);
			// 
			// untKz
			// 
			this.untKz.AutoSize = true;
			this.untKz.Location = new System.Drawing.Point(169, 74);
			this.untKz.Name = "untKz";
			this.untKz.Size = new System.Drawing.Size(65, 12);
			this.untKz.TabIndex = 6;
			this.untKz.Text = "tonf/mm^3";
			this.untKz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untKz.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			// 
			// lblKz
			// 
			this.lblKz.AutoSize = true;
			this.lblKz.Location = new System.Drawing.Point(22, 74);
			this.lblKz.Name = "lblKz";
			this.lblKz.Size = new System.Drawing.Size(20, 12);
			this.lblKz.TabIndex = 4;
			this.lblKz.Text = "Kz";
			this.lblKz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// untKX
			// 
			this.untKX.AutoSize = true;
			this.untKX.Location = new System.Drawing.Point(169, 44);
			this.untKX.Name = "untKX";
			this.untKX.Size = new System.Drawing.Size(65, 12);
			this.untKX.TabIndex = 3;
			this.untKX.Text = "tonf/mm^3";
			this.untKX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untKX.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			// 
			// lblKX
			// 
			this.lblKX.AutoSize = true;
			this.lblKX.Location = new System.Drawing.Point(22, 45);
			this.lblKX.Name = "lblKX";
			this.lblKX.Size = new System.Drawing.Size(20, 12);
			this.lblKX.TabIndex = 1;
			this.lblKX.Text = "Kx";
			this.lblKX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblModulus2
			// 
			this.lblModulus2.AutoSize = true;
			this.lblModulus2.Location = new System.Drawing.Point(6, 18);
			this.lblModulus2.Name = "lblModulus2";
			this.lblModulus2.Size = new System.Drawing.Size(77, 12);
			this.lblModulus2.TabIndex = 0;
			this.lblModulus2.Text = "지반반력계수";
			this.lblModulus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpElasticLink
			// 
			this.grpElasticLink.Controls.Add(this.edtLength);
			this.grpElasticLink.Controls.Add(this.edtModulus);
			this.grpElasticLink.Controls.Add(this.chkCompressOnly);
			this.grpElasticLink.Controls.Add(this.chkTensionOnly);
			this.grpElasticLink.Controls.Add(this.untLength);
			this.grpElasticLink.Controls.Add(this.lblLength);
			this.grpElasticLink.Controls.Add(this.untModulus);
			this.grpElasticLink.Controls.Add(this.lblModulus);
			this.grpElasticLink.Controls.Add(this.cmbDirection);
			this.grpElasticLink.Controls.Add(this.lblDirection);
			this.grpElasticLink.Location = new System.Drawing.Point(12, 470);
			this.grpElasticLink.Name = "grpElasticLink";
			this.grpElasticLink.Size = new System.Drawing.Size(269, 133);
			this.grpElasticLink.TabIndex = 4;
			this.grpElasticLink.TabStop = false;
			// 
			// edtLength
			// 
			this.edtLength.Location = new System.Drawing.Point(121, 75);
			this.edtLength.Name = "edtLength";
			this.edtLength.Size = new System.Drawing.Size(73, 21);
			this.edtLength.TabIndex = 11;
			this.edtLength.Text = "0";
			this.edtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtLength.TransValue = false;
			this.edtLength.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			this.edtLength.UnitValue = 0D;
			this.edtLength.valueTypeDouble = true;
			// 
			// edtModulus
			// 
			this.edtModulus.Location = new System.Drawing.Point(121, 45);
			this.edtModulus.Name = "edtModulus";
			this.edtModulus.Size = new System.Drawing.Size(73, 21);
			this.edtModulus.TabIndex = 10;
			this.edtModulus.Text = "0";
			this.edtModulus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtModulus.TransValue = false;
			this.edtModulus.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			this.edtModulus.UnitValue = 0D;
			this.edtModulus.valueTypeDouble = true;
			// 
			// chkCompressOnly
			// 
			this.chkCompressOnly.AutoSize = true;
			this.chkCompressOnly.Location = new System.Drawing.Point(136, 109);
			this.chkCompressOnly.Name = "chkCompressOnly";
			this.chkCompressOnly.Size = new System.Drawing.Size(72, 16);
			this.chkCompressOnly.TabIndex = 9;
			this.chkCompressOnly.Text = "압축전담";
			this.chkCompressOnly.UseVisualStyleBackColor = true;
			this.chkCompressOnly.Click += new System.EventHandler(this.chkComp_CheckedChanged);
			// 
			// chkTensionOnly
			// 
			this.chkTensionOnly.AutoSize = true;
			this.chkTensionOnly.Location = new System.Drawing.Point(9, 109);
			this.chkTensionOnly.Name = "chkTensionOnly";
			this.chkTensionOnly.Size = new System.Drawing.Size(72, 16);
			this.chkTensionOnly.TabIndex = 8;
			this.chkTensionOnly.Text = "인장전담";
			this.chkTensionOnly.UseVisualStyleBackColor = true;
			this.chkTensionOnly.Click += new System.EventHandler(this.chkTens_CheckedChanged);
			// 
			// untLength
			// 
			this.untLength.AutoSize = true;
			this.untLength.Location = new System.Drawing.Point(199, 79);
			this.untLength.Name = "untLength";
			this.untLength.Size = new System.Drawing.Size(27, 12);
			this.untLength.TabIndex = 7;
			this.untLength.Text = "mm";
			this.untLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untLength.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			// 
			// lblLength
			// 
			this.lblLength.AutoSize = true;
			this.lblLength.Location = new System.Drawing.Point(9, 80);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(57, 12);
			this.lblLength.TabIndex = 5;
			this.lblLength.Text = "요소 길이";
			this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// untModulus
			// 
			this.untModulus.AutoSize = true;
			this.untModulus.Location = new System.Drawing.Point(199, 49);
			this.untModulus.Name = "untModulus";
			this.untModulus.Size = new System.Drawing.Size(65, 12);
			this.untModulus.TabIndex = 4;
			this.untModulus.Text = "tonf/mm^3";
			this.untModulus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untModulus.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
			// 
			// lblModulus
			// 
			this.lblModulus.AutoSize = true;
			this.lblModulus.Location = new System.Drawing.Point(9, 48);
			this.lblModulus.Name = "lblModulus";
			this.lblModulus.Size = new System.Drawing.Size(77, 12);
			this.lblModulus.TabIndex = 2;
			this.lblModulus.Text = "지반반력계수";
			this.lblModulus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbDirection
			// 
			this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDirection.FormattingEnabled = true;
			this.cmbDirection.Items.AddRange(new object[] {
            "+X",
            "-X",
            "+Z",
            "-Z",
            "법선방향(+)",
            "법선방향(-)"});
			this.cmbDirection.Location = new System.Drawing.Point(121, 16);
			this.cmbDirection.Name = "cmbDirection";
			this.cmbDirection.Size = new System.Drawing.Size(139, 20);
			this.cmbDirection.TabIndex = 1;
			// 
			// lblDirection
			// 
			this.lblDirection.AutoSize = true;
			this.lblDirection.Location = new System.Drawing.Point(9, 20);
			this.lblDirection.Name = "lblDirection";
			this.lblDirection.Size = new System.Drawing.Size(29, 12);
			this.lblDirection.TabIndex = 0;
			this.lblDirection.Text = "방향";
			this.lblDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnReset
			// 
			this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
			this.btnReset.Location = new System.Drawing.Point(10, 429);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(25, 23);
			this.btnReset.TabIndex = 5;
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(102, 429);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(55, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "확인";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(163, 429);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(55, 23);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(224, 429);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(55, 23);
			this.btnApply.TabIndex = 8;
			this.btnApply.Text = "적용";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// grpMeshSet
			// 
			this.grpMeshSet.Controls.Add(this.btnMeshSet);
			this.grpMeshSet.Location = new System.Drawing.Point(12, 12);
			this.grpMeshSet.Name = "grpMeshSet";
			this.grpMeshSet.Size = new System.Drawing.Size(269, 48);
			this.grpMeshSet.TabIndex = 0;
			this.grpMeshSet.TabStop = false;
			this.grpMeshSet.Text = "요소망세트";
			// 
			// btnMeshSet
			// 
			this.btnMeshSet.Image = global::CymeVio.Properties.Resources.mesh_16;
			this.btnMeshSet.Location = new System.Drawing.Point(240, 17);
			this.btnMeshSet.Name = "btnMeshSet";
			this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
			this.btnMeshSet.TabIndex = 1;
			this.btnMeshSet.UseVisualStyleBackColor = true;
			this.btnMeshSet.Click += new System.EventHandler(this.OnClickBtnMeshSet);
			// 
			// grpSupport
			// 
			this.grpSupport.Controls.Add(this.ChkSupport);
			this.grpSupport.Controls.Add(this.btnBndrSet);
			this.grpSupport.Controls.Add(this.lblBndrSet);
			this.grpSupport.Location = new System.Drawing.Point(12, 604);
			this.grpSupport.Name = "grpSupport";
			this.grpSupport.Size = new System.Drawing.Size(269, 49);
			this.grpSupport.TabIndex = 8;
			this.grpSupport.TabStop = false;
			// 
			// ChkSupport
			// 
			this.ChkSupport.AutoSize = true;
			this.ChkSupport.Checked = true;
			this.ChkSupport.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChkSupport.Location = new System.Drawing.Point(9, 1);
			this.ChkSupport.Name = "ChkSupport";
			this.ChkSupport.Size = new System.Drawing.Size(136, 16);
			this.ChkSupport.TabIndex = 5;
			this.ChkSupport.Text = " 탄성링크 끝단 구속 ";
			this.ChkSupport.UseVisualStyleBackColor = true;
			this.ChkSupport.CheckedChanged += new System.EventHandler(this.ChkSupport_CheckedChanged);
			// 
			// btnBndrSet
			// 
			this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
			this.btnBndrSet.Location = new System.Drawing.Point(237, 16);
			this.btnBndrSet.Name = "btnBndrSet";
			this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
			this.btnBndrSet.TabIndex = 4;
			this.btnBndrSet.UseVisualStyleBackColor = true;
			this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
			// 
			// lblBndrSet
			// 
			this.lblBndrSet.Location = new System.Drawing.Point(6, 19);
			this.lblBndrSet.Name = "lblBndrSet";
			this.lblBndrSet.Size = new System.Drawing.Size(55, 20);
			this.lblBndrSet.TabIndex = 3;
			this.lblBndrSet.Text = "경계세트";
			this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CreateSurfaceSpring
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(292, 662);
			this.Controls.Add(this.grpSupport);
			this.Controls.Add(this.grpMeshSet);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.grpElasticLink);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.grpPointSpring);
			this.Controls.Add(this.grpConvertTo);
			this.Controls.Add(this.grpObject);
			this.Name = "CreateSurfaceSpring";
			this.Text = "면스프링 생성";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.grpObject.ResumeLayout(false);
			this.grpObject.PerformLayout();
			this.grpConvertTo.ResumeLayout(false);
			this.grpPointSpring.ResumeLayout(false);
			this.grpPointSpring.PerformLayout();
			this.grpElasticLink.ResumeLayout(false);
			this.grpElasticLink.PerformLayout();
			this.grpMeshSet.ResumeLayout(false);
			this.grpSupport.ResumeLayout(false);
			this.grpSupport.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
