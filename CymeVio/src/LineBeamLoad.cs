/*
 * A dialog that gathers one beam load: force or moment, distributed or concentrated, a direction,
 * a projection flag, a fraction-or-length mode, positions x1/x2 and magnitudes w1/w2. It also
 * gathers a load set name and either two node keys, element keys, or both. The Load event runs
 * InitCtrls and then Data2Dlg. OK and Apply send the values through Dlg2Data to the load adapter's
 * MakeLbld. Each change in a select button's picks rebuilds the preview through AddPreviewData and
 * AddPreviewLbld. When the current project module keys are 64 and 1, ApplyFlipConstraints locks
 * most inputs again after every re-initialisation and after each radio or selection-mode change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Tools;
using AdpTM 		= GTS2D_adp.TM;
using D_LABEL 		= gdbAdapter.D_LABEL;
using D_UNITSYS 	= gdbAdapter.D_UNITSYS;
using T_LBLD_CS 	= gdbAdapter.T_LBLD_CS;



namespace CymeVio
{
    public partial class LineBeamLoad : LFormBase
    {
        /// <summary>
        /// True only while InitCtrls sets up controls; cmbSelection_SelectedIndexChanged returns at
        /// once while it is set, so forcing index 0 there neither clears picks nor re-enables
        /// buttons.
        /// </summary>
        bool _IsStateChanging;
        /// <summary>
        /// Set by InitCtrls from IsFlipModule; ApplyFlipConstraints does nothing unless it is true.
        /// </summary>
        bool _bFlipMode;			// 개수로 모듈(64,1) 여부

        /// <summary>
        /// InitializeComponent must run first so the controls exist before ApplyLanguage replaces
        /// their texts; control values are set later, on the Load event.
        /// </summary>
        public LineBeamLoad()
        {
            InitializeComponent();
            ApplyLanguage();
			SetPreviewType( D_LABEL._LBLD );
			
			InitHandler();
        }

        /// <summary>
        /// Both combo lists are cleared and refilled here, so item order carries meaning:
        /// cmbSelection 0 = line between two nodes, 1 = all selected elements, 2 = each element;
        /// cmbDirection 0..3 match the nDir codes used by Dlg2Data.
        /// </summary>
        protected override void ApplyLanguage()
        {
			this.lblLoadSet.Text = GTS2D_adp.TM._LS( "IDS_LOAD_SET" );
			grpSelection.Text = GTS2D_adp.TM._LS( "IDS_SELECT_OBJECT" );
			btnSelectElements.Text = GTS2D_adp.TM._LS( "IDS_CMD_SELECT_ELEMENT" );
			btnSelectSecondNode.OrgText = GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD_SECOND_NODE" );;
			btnSelectSecondNode.Text = GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD_SECOND_NODE" );
			btnSelectFirstNode.OrgText = GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD_FIRST_NODE" );
			btnSelectFirstNode.Text = GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD_FIRST_NODE" );
			cmbSelection.Items.Clear();
			cmbSelection.Items.AddRange( new object[] { 
								GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD_CURVE" ),
								GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD_ALL_ELEM" ),
								GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD_EACH_ELEM" )
								} );
			rdoMoment.Text = GTS2D_adp.TM._LS( "IDS_MOMENT" );
			rdoForce.Text = GTS2D_adp.TM._LS( "IDS_FORCE" );
			rdoConcentrated.Text = GTS2D_adp.TM._LS( "IDS_CMD_CONCENTRATED_LOAD" );
			rdoDistributed.Text = GTS2D_adp.TM._LS( "IDS_CMD_DISTRIBUTED_LOAD" );
			lblProjection.Text = GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD_PROJECTION" );
			lblDirection.Text = GTS2D_adp.TM._LS( "IDS_DIRECTION" );
			cmbDirection.Items.Clear();
			cmbDirection.Items.AddRange( new object[] { 
								GTS2D_adp.TM._LS( "IDS_GLOBAL_X" ),
								GTS2D_adp.TM._LS( "IDS_GLOBAL_Z" ), 
								GTS2D_adp.TM._LS( "IDS_LOCAL_X" ),
								GTS2D_adp.TM._LS( "IDS_LOCAL_Z" )
								} );
			rdoNo.Text = GTS2D_adp.TM._LS( "IDS_NO" );
			rdoYes.Text = GTS2D_adp.TM._LS( "IDS_YES" );
			grpValue.Text = GTS2D_adp.TM._LS( "IDS_VALUE" );
			rdoLength.Text = GTS2D_adp.TM._LS( "IDS_LENGTH" );
			rdoFraction.Text = GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD_RATIO" );
			btnApply.Text = GTS2D_adp.TM._LS( "IDS_APPLY" );
			btnClose.Text = GTS2D_adp.TM._LS( "IDS_CLOSE" );
			btnOK.Text = GTS2D_adp.TM._LS( "IDS_OK" );
			this.Text = GTS2D_adp.TM._LS( "IDS_CMD_BEAMLOAD" );
        }

        /// <summary>
        /// Also called by btnReset_Click, so it must restore every control the dialog can change.
        /// </summary>
        public override void InitCtrls( )
		{
			_IsStateChanging = true;

			// 개수로 모듈 체크
			_bFlipMode = IsFlipModule();

			// LoadSet 지정
			cmbLoadSet.Initialize();
			// Index 0 is the line (two-node) mode. The change handler is suppressed here, so the
			// select buttons are set for that mode directly.
			this.cmbSelection.SelectedIndex = 0;
			// Index 0 needs only the two node buttons, matching what
			// cmbSelection_SelectedIndexChanged would set for that index.
			btnSelectFirstNode.Enabled = true;
			btnSelectSecondNode.Enabled = true;
			btnSelectElements.Enabled = false;

			// With index 0 this checks the first-node button and shows the distributed-force
			// picture.
			UpdateSelectButtonCheckState();

			// value
			txtX1.SetUnitType( D_UNITSYS._NONE );
			// Positions start in fraction mode: entries are unitless and the length unit labels
			// are prepared but hidden until rdoLength is chosen.
			untX1.SetUnitType( D_UNITSYS._LENGTH );
			this.txtX1.ResetText();
			this.txtX1.SetValue( 0 );
			this.untX1.Hide();

			txtX2.SetUnitType( D_UNITSYS._NONE );
			untX2.SetUnitType( D_UNITSYS._LENGTH );
			this.txtX2.ResetText();
			this.txtX2.SetValue( 0 );
			this.untX2.Hide();

			txtW1.SetUnitType( D_UNITSYS._UNITFORCE );
			untW1.SetUnitType( D_UNITSYS._UNITFORCE );
			this.txtW1.ResetText();
			this.txtW1.SetValue( 0 );

			txtW2.SetUnitType( D_UNITSYS._UNITFORCE );
			untW2.SetUnitType( D_UNITSYS._UNITFORCE );
			this.txtW2.ResetText();
			this.txtW2.SetValue( 0 );

			// radio button
			if ( !rdoForce.Checked ) rdoForce.Checked = true;
			if ( ! rdoDistributed.Checked ) rdoDistributed.Checked = true;

			// Rebuilds the four-item direction list and selects index 0.
			this.UpdateDirection( true );
			
			// Cleared before the call below so later user changes of selection mode are handled
			// again.
			_IsStateChanging = false;

			// Setting Checked in code raises no Click event, so the handler is called directly to
			// set units, labels, picture and enabled state for force plus distributed.
			rdoLoad_Click( rdoDistributed, EventArgs.Empty );

			// 개수로 모듈이면 제약 적용
			ApplyFlipConstraints();
		}
		
		#region [##### Data to Dlg #####]
		/// <summary>
		/// Fields come from a newly constructed T_LBLD_CS; code 1 means moment, concentrated, or
		/// length mode respectively, anything else the other option.
		/// </summary>
		public override void Data2Dlg()
		{
			T_LBLD_CS structLBLD = new T_LBLD_CS( );

			// 전역힘 모멘트
			this.rdoMoment.Checked = (structLBLD.nForceMoment == 1);

			// 집중하중 분포하중
			rdoConcentrated.Checked = (structLBLD.nDistConcent == 1);

			// 방향(0:전체X 1:전체Z 2:국부x 3:국부z)
			cmbDirection.SelectedIndex = structLBLD.nDir;	

			// 투영여부
			this.rdoYes.Checked = structLBLD.bProj;
			
			// 값(구간길이)	(0:값, 1:구간길이)
			this.rdoLength.Checked = ( structLBLD.nValueOpt == 1 );
				
			// 구간길이 x1, x2
			txtX1.SetValue( structLBLD.x1 );
			txtX2.SetValue( structLBLD.x2 );
			
			// load w1, w2
			txtW1.SetValue( structLBLD.w1 );
			txtW2.SetValue( structLBLD.w2 );

			// Run last so flip-mode values overwrite whatever the struct put into the controls.
			ApplyFlipConstraints();
		}
		#endregion // [##### Data to Dlg #####]

		#region [##### Dlg to Data #####]
		/// <summary>
		/// Returns false without writing when the DB is disconnected, a required pick is missing,
		/// or MakeLbld fails; OK and Apply only clear picks and close on true.
		/// </summary>
		public override bool Dlg2Data()
		{
			// DB 핸들러 가져오기
			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			// 연결체크
			if ( false == dBAdapter.isConnectDB( ) ) 
				return false;

			// 하중 속성
			var lbldCs = new T_LBLD_CS();

			// 전역힘 모멘트
			lbldCs.nForceMoment = 0;
			if ( rdoMoment.Checked ) 
				lbldCs.nForceMoment = 1;

			// 집중하중 분포하중
			lbldCs.nDistConcent = 0;		
			if ( rdoConcentrated.Checked ) 
				lbldCs.nDistConcent = 1;
			
			// 방향(0:전체X 1:전체Z 2:국부x 3:국부z)
			lbldCs.nDir = cmbDirection.SelectedIndex;	
			
			// 투영여부
			lbldCs.bProj = this.rdoYes.Checked;
			
			// 값(구간길이)	(0:값, 1:구간길이)
			lbldCs.nValueOpt = 0;
			if ( this.rdoLength.Checked ) 
				lbldCs.nValueOpt = 1;
				
			// 구간길이 x1, x2
			lbldCs.x1 = txtX1.GetValue( );
			lbldCs.x2 = txtX2.GetValue( );
			
			// load 값 w1, w2
			lbldCs.w1 = txtW1.GetValue( );
			lbldCs.w2 = txtW2.GetValue( );


			// 하중세트 및 정의대상(all/curve/each)
			uint uiNode1Key = 0, uiNode2Key = 0;
			// Keys not needed by a mode stay at their defaults: case 0 passes an empty element
			// list, case 2 passes node keys of 0.
			List<uint> ulList = new List<uint>();
			int nSelect = cmbSelection.SelectedIndex;
			switch ( nSelect )
			{
				case 0:
					if ( false == btnSelectFirstNode.GetSelectedKey( out uiNode1Key ) ) return false;
					if ( false == btnSelectSecondNode.GetSelectedKey( out uiNode2Key ) ) return false;
					break;

				// Mode 1 needs both nodes and at least one element.
				case 1:
					if ( false == btnSelectFirstNode.GetSelectedKey( out uiNode1Key ) ) return false;
					if ( false == btnSelectSecondNode.GetSelectedKey( out uiNode2Key ) ) return false;
					ulList = btnSelectElements.GetSelectedKeyList( );
					if ( ulList.Count < 1 ) return false;
					break;

				case 2:
					ulList = btnSelectElements.GetSelectedKeyList( );
					if ( ulList.Count < 1 ) return false;
					break;

				// With no selection (index -1) no keys are read and zeros plus an empty list go to
				// MakeLbld.
				default:
					break;
			}
			// The load set is passed by its displayed text, not by its key.
			if ( false == dBAdapter.loadAdapter.MakeLbld( uiNode1Key, uiNode2Key, ulList, lbldCs, nSelect, cmbLoadSet.Text ) ) return false;

			return true;
		}
		#endregion // [##### Dlg to Data #####]

		/// <summary>
		/// Load-type radios are wired to Click, not CheckedChanged, so only user clicks and the
		/// direct call in InitCtrls refresh units and labels.
		/// </summary>
		private void InitHandler()
		{
			rdoForce.Click += new EventHandler( rdoLoad_Click );
			rdoMoment.Click += new EventHandler( rdoLoad_Click );
			rdoConcentrated.Click += new EventHandler( rdoLoad_Click );
			rdoDistributed.Click += new EventHandler( rdoLoad_Click );

			btnSelectFirstNode.SelectedKeyListChanged	+= new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler( btnSelectObject_SelectedKeyListChanged );
			btnSelectSecondNode.SelectedKeyListChanged	+= new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler( btnSelectObject_SelectedKeyListChanged );
			btnSelectElements.SelectedKeyListChanged		+= new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler( btnSelectObject_SelectedKeyListChanged );
		}


		/// <summary>
		/// 현재 모듈이 개수로 모듈(64:1)인지 확인한다.
		/// </summary>
		private bool IsFlipModule()
		{
			// Returns false when disconnected or when the module query fails, leaving the dialog
			// unrestricted.
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if ( !dBAdapter.isConnectDB() ) return false;

			uint uiMainKey = 0, uiSubKey = 0;
			if ( !dBAdapter.mainAdapter.GetCurProjModule( ref uiMainKey, ref uiSubKey ) ) return false;

			// Only this exact pair of keys turns on flip mode.
			return ( uiMainKey == 64u && uiSubKey == 1u );
		}


		/// <summary>
		/// 개수로 모듈 UI 제약 적용:
		/// - 유형: 힘(Force) 고정, 모멘트 비활성
		/// - 형태: 분포(Distributed) 고정, 집중 비활성
		/// - 구간: 비율(Fraction) 고정, 길이 비활성
		/// - 방향: 네 번째 항목 고정, 콤보박스 비활성
		/// - 투영: 아니오 고정, 예/아니오 비활성
		/// </summary>
		private void ApplyFlipConstraints()
		{
			if ( !_bFlipMode ) return;

			// 유형: 힘
			rdoForce.Checked = true;
			rdoMoment.Enabled = false;

			// 형태: 분포
			rdoDistributed.Checked = true;
			rdoConcentrated.Enabled = false;

			// 방향: 네 번째 항목 선택
			if ( cmbDirection.Items.Count > 3 ) cmbDirection.SelectedIndex = 3;
			cmbDirection.Enabled = false;

			// 구간: 비율(0~1) 고정
			rdoFraction.Checked = true;
			rdoLength.Enabled = false;
			rdoFraction.Enabled = false;

			// The span is fixed to the whole member, fraction 0 to 1.
			txtX1.SetValue( 0.0 );
			txtX2.SetValue( 1.0 );
			txtX1.Enabled = false;
			txtX2.Enabled = false;

			// 투영: 아니오 고정(행 자체는 보임)
			rdoNo.Checked = true;
			rdoYes.Enabled = false;
			rdoNo.Enabled = false;
		}

		/// <summary>
		/// Mode 2 arms the element button; modes 0 and 1 arm the first-node button. The picture
		/// follows the mode regardless of force or moment.
		/// </summary>
		private void UpdateSelectButtonCheckState()
		{
			if ( cmbSelection.SelectedIndex == 2 )
				btnSelectElements.Checked = true;
			else
				btnSelectFirstNode.Checked = true;

			picBox.Image = cmbSelection.SelectedIndex == 2 ? Properties.Resources.Load_linebeam_elem_force_dis : Properties.Resources.Load_linebeam_force_dis;
		}

		/// <summary>
		/// Clearing drops the previous choice, and index 0 is always selected afterwards; false
		/// gives a one-item list with global Y only.
		/// </summary>
		private void UpdateDirection(bool bShowAll)
		{
			cmbDirection.Items.Clear();
			if ( bShowAll )				
			{
				cmbDirection.Items.Add( AdpTM._LS( "IDS_GLOBAL_X" ) );
				cmbDirection.Items.Add( AdpTM._LS( "IDS_GLOBAL_Z" ) );
				cmbDirection.Items.Add( AdpTM._LS( "IDS_LOCAL_X" ) );
				cmbDirection.Items.Add( AdpTM._LS( "IDS_LOCAL_Z" ) );
			}
			else
				cmbDirection.Items.Add( AdpTM._LS( "IDS_GLOBAL_Y" ) );
			cmbDirection.SelectedIndex = 0;
		}

		/// <summary>
		/// Mirrors Dlg2Data field for field but sends no load set and calls AddPreviewLbld; keep
		/// the two in step when either changes.
		/// </summary>
		protected override bool AddPreviewData()
		{
			// DB 핸들러 가져오기
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();

			// 연결체크
			if ( false == dBAdapter.isConnectDB() )
				return false;

			// 하중 속성
			var lbldCs = new T_LBLD_CS();

			// 전역힘 모멘트
			lbldCs.nForceMoment = 0;
			if ( rdoMoment.Checked )
				lbldCs.nForceMoment = 1;

			// 집중하중 분포하중
			lbldCs.nDistConcent = 0;
			if ( rdoConcentrated.Checked )
				lbldCs.nDistConcent = 1;

			// 방향(0:전체X 1:전체Z 2:국부x 3:국부z)
			lbldCs.nDir = cmbDirection.SelectedIndex;

			// 투영여부
			lbldCs.bProj = rdoYes.Checked;

			// 값(구간길이)	(0:값, 1:구간길이)
			lbldCs.nValueOpt = 0;
			if ( rdoLength.Checked )
				lbldCs.nValueOpt = 1;

			// 구간길이 x1, x2
			lbldCs.x1 = txtX1.GetValue();
			lbldCs.x2 = txtX2.GetValue();

			// load 값 w1, w2
			lbldCs.w1 = txtW1.GetValue();
			lbldCs.w2 = txtW2.GetValue();


			// 하중세트 및 정의대상(all/curve/each)
			uint uiNode1Key = 0, uiNode2Key = 0;
			List<uint> ulList = new List<uint>();
			int nSelect = cmbSelection.SelectedIndex;
			switch ( nSelect )
			{
				case 0:
					if ( !btnSelectFirstNode.GetSelectedKey( out uiNode1Key ) ) return false;
					if ( !btnSelectSecondNode.GetSelectedKey( out uiNode2Key ) ) return false;
					break;

				case 1:
					if ( !btnSelectFirstNode.GetSelectedKey( out uiNode1Key ) ) return false;
					if ( !btnSelectSecondNode.GetSelectedKey( out uiNode2Key ) ) return false;
					ulList = btnSelectElements.GetSelectedKeyList();
					if ( ulList.Count < 1 ) return false;
					break;

				case 2:
					ulList = btnSelectElements.GetSelectedKeyList();
					if ( ulList.Count < 1 ) return false;
					break;

				default:
					break;
			}

			// 미리보기 데이터 추가
			return dBAdapter.loadAdapter.AddPreviewLbld( uiNode1Key, uiNode2Key, ulList, lbldCs, nSelect );
		}
		
		#region [##### Event Handler #####]
        private void OnLoadForm( object sender, EventArgs e )
        {
			InitCtrls();
			// Runs after InitCtrls so loaded values override the init defaults.
			Data2Dlg();
        }

		private void btnLoadSet_Click( object sender, EventArgs e )
		{
			// Opened modally and disposed at once; nothing is read back from it here.
			LoadSet dlg = new LoadSet();
			dlg.SetInitPos( MFormBaseInitPos.CENTER, 0, 0, false );
			dlg.ShowDialog( this );
			dlg.Dispose();
		}

		/// <summary>
		/// On failure the dialog stays open with its picks intact; on success preview data and all
		/// picks are cleared before closing.
		/// </summary>
		private void btnOK_Click( object sender, EventArgs e )
		{
			if ( Dlg2Data() )
			{
				CheckPreviewData( false );
				this.btnSelectFirstNode.DeselectSelectedKeys();
				this.btnSelectSecondNode.DeselectSelectedKeys();
				this.btnSelectElements.DeselectSelectedKeys();

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Preview clearing and deselection run only for buttons that hold picks, so
		/// CheckPreviewData(false) may run zero to three times.
		/// </summary>
		private void btnCancel_Click( object sender, EventArgs e )
		{
			List<uint> ulList = this.btnSelectFirstNode.GetSelectedKeyList();
			if ( ulList.Count > 0 )
			{
				CheckPreviewData( false );
				this.btnSelectFirstNode.DeselectSelectedKeys();
			}

			ulList = this.btnSelectSecondNode.GetSelectedKeyList();
			if ( ulList.Count > 0 )
			{
				CheckPreviewData( false );
				this.btnSelectSecondNode.DeselectSelectedKeys();
			}

			ulList = this.btnSelectElements.GetSelectedKeyList();
			if ( ulList.Count > 0 )
			{
				CheckPreviewData( false );
				this.btnSelectElements.DeselectSelectedKeys();
			}

			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Keeps the dialog open for the next load; after picks are cleared the starting button for
		/// the current mode is armed again.
		/// </summary>
		private void btnApply_Click( object sender, EventArgs e )
		{
			if ( Dlg2Data() )
			{
				CheckPreviewData( false );
				this.btnSelectFirstNode.DeselectSelectedKeys();
				this.btnSelectSecondNode.DeselectSelectedKeys();
				this.btnSelectElements.DeselectSelectedKeys();
				UpdateSelectButtonCheckState();
			}
		}

		private void btnPreview_Click( object sender, EventArgs e )
		{
			this.OnPreview();
		}

		/// <summary>
		/// The preview is cleared before picks are dropped, and InitCtrls then returns every
		/// control, including selection mode 0, to its start state.
		/// </summary>
		private void btnReset_Click( object sender, EventArgs e )
		{
			CheckPreviewData( true );

			List<uint> ulList = this.btnSelectFirstNode.GetSelectedKeyList();
			if ( ulList.Count > 0 )
				this.btnSelectFirstNode.DeselectSelectedKeys();

			ulList = this.btnSelectSecondNode.GetSelectedKeyList();
			if ( ulList.Count > 0 )
				this.btnSelectSecondNode.DeselectSelectedKeys();

			ulList = this.btnSelectElements.GetSelectedKeyList();
			if ( ulList.Count > 0 )
				this.btnSelectElements.DeselectSelectedKeys();

			InitCtrls();
		}

		/// <summary>
		/// Chooses units, labels, picture and direction list from the two radio pairs. Example:
		/// moment plus concentrated gives _MOMENT units, labels M1/M2, the moment picture and a
		/// direction list holding only global Y.
		/// </summary>
		private void rdoLoad_Click( object sender, EventArgs e )
		{
			if ( rdoForce.Checked )
			{
				if ( rdoDistributed.Checked )
				{
					picBox.Image = cmbSelection.SelectedIndex == 2 ? Properties.Resources.Load_linebeam_elem_force_dis : Properties.Resources.Load_linebeam_force_dis;

					txtW1.SetUnitType( D_UNITSYS._UNITFORCE );
					untW1.SetUnitType( D_UNITSYS._UNITFORCE );
					txtW2.SetUnitType( D_UNITSYS._UNITFORCE );
					untW2.SetUnitType( D_UNITSYS._UNITFORCE );

					UpdateDirection( true );

					lblW1.Text = "w1";
					lblW2.Text = "w2";
				}
				else
				{
					picBox.Image = Properties.Resources.Load_linebeam_force_con;

					txtW1.SetUnitType( D_UNITSYS._FORCE );
					untW1.SetUnitType( D_UNITSYS._FORCE );
					txtW2.SetUnitType( D_UNITSYS._FORCE );
					untW2.SetUnitType( D_UNITSYS._FORCE );			

					UpdateDirection( true );

					lblW1.Text = "P1";
					lblW2.Text = "P2";
				}
			}
			else if ( rdoMoment.Checked )
			{
				UpdateDirection( false );

				lblW1.Text = "M1";
				lblW2.Text = "M2";
				
				if ( rdoDistributed.Checked )
				{
					txtW1.SetUnitType( D_UNITSYS._UNITMOMENT );
					untW1.SetUnitType( D_UNITSYS._UNITMOMENT );
					txtW2.SetUnitType( D_UNITSYS._UNITMOMENT );
					untW2.SetUnitType( D_UNITSYS._UNITMOMENT );
				}
				else
				{
					txtW1.SetUnitType( D_UNITSYS._MOMENT );
					untW1.SetUnitType( D_UNITSYS._MOMENT );
					txtW2.SetUnitType( D_UNITSYS._MOMENT );
					untW2.SetUnitType( D_UNITSYS._MOMENT );
				}	

				picBox.Image = Properties.Resources.Load_linebeam_mom;
				}

			// A concentrated load uses only x1 and w1, so the second pair is disabled.
			txtX2.Enabled = txtW2.Enabled = rdoDistributed.Checked;

			// Projection is offered only for distributed loads outside mode 1.
			rdoYes.Enabled = rdoNo.Enabled = ( cmbSelection.SelectedIndex != 1 && rdoDistributed.Checked );

			// 개수로 모듈이면 제약 재적용
			ApplyFlipConstraints();
		}

		/// <summary>
		/// Branches only on which button raised the event: length gives the positions length units
		/// with visible unit labels, fraction makes them unitless and hides the labels.
		/// </summary>
		private void rdoValue_CheckedChanged( object sender, EventArgs e )
		{
			if ( sender == this.rdoLength )
			{
				txtX1.SetUnitType( D_UNITSYS._LENGTH );
				this.untX1.Show();

				txtX2.SetUnitType( D_UNITSYS._LENGTH );
				this.untX2.Show();
			}
			else if ( sender == this.rdoFraction )
			{
				txtX1.SetUnitType( D_UNITSYS._NONE );
				this.untX1.Hide();

				txtX2.SetUnitType( D_UNITSYS._NONE );
				this.untX2.Hide();
			}
		}

		/// <summary>
		/// Changing mode drops every pick. Buttons end up as: mode 0 nodes only, mode 1 nodes and
		/// elements, mode 2 elements only.
		/// </summary>
		private void cmbSelection_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( _IsStateChanging ) return;
			
			btnSelectFirstNode.DeselectSelectedKeys();
			btnSelectSecondNode.DeselectSelectedKeys();
			btnSelectElements.DeselectSelectedKeys();
			UpdateSelectButtonCheckState();

			btnSelectFirstNode.Enabled = cmbSelection.SelectedIndex != 2;
			btnSelectSecondNode.Enabled = cmbSelection.SelectedIndex != 2;
			btnSelectElements.Enabled = cmbSelection.SelectedIndex != 0;

			rdoYes.Enabled = rdoNo.Enabled = ( cmbSelection.SelectedIndex != 1 && rdoDistributed.Checked );

			// 개수로 모듈이면 제약 재적용
			ApplyFlipConstraints();
		}

		private void cmbLoadSet_SelectedIndexChanged( object sender, EventArgs e )
        {
        }

		/// <summary>
		/// Any pick change on any of the three buttons rebuilds the preview.
		/// </summary>
		private void btnSelectObject_SelectedKeyListChanged( object sender, EventArgs e )
		{
			UpdatePreviewData();
		}

		/// <summary>
		/// F1 help goes to the main form; it is ignored when the DB is disconnected or no main form
		/// exists.
		/// </summary>
		private void OnHelpRequested( object sender, HelpEventArgs hlpevent )
		{
			// DB 가져오기
			GTS2D_adp.DBAdapter dBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();

			// DB Check
			if ( !dBAdapter.isConnectDB() )
				return;

			var mainFrm = dBAdapter.CtrlManager.FormMain;
			if ( null == mainFrm )
				return;

			mainFrm.ExecuteOnlineHelp( sender, hlpevent );
		}
        #endregion [##### Event Handler #####]
    }
}
