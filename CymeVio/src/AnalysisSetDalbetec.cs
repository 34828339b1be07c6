/*
 * Lets the user define analysis sets and run or export the checked ones. Each set is a required
 * static start case followed by up to three chained restart cases. On load, InitCtrls limits the
 * case combo boxes by analysis type and fills the list from the database, then Data2Dlg shows the
 * set under SelKey. Add, modify and delete write only through Dlg2Data and the stage adapter; the
 * list itself changes only when notifyUpdate hands over the update buffer. The _data buffer is
 * shared scratch state, and GetAnalType reads whatever set was last loaded into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio {
	/// <summary>
	/// 데이터베이스의 해석세트를 제어하는 다이얼로그 클래스
	/// </summary>
	public partial class AnalysisSetDalbetec : SFormBase, DBUpdateConnector {
		#region members
		/// <summary>
		/// 현재 선택된 해석세트의 키 값
		/// </summary>
		internal UInt32 SelKey { get; set; }

		/// <summary>
		/// 리스트뷰 선택 상태를 코드에서 바꾸는 중인지 여부
		/// </summary>
		private bool _isListChanging;

		/// <summary>
		/// 해석세트 데이터
		/// </summary>
		private T_ASET_CS _data = new T_ASET_CS();
		/// <summary>
		/// Preference record loaded in InitCtrls and written back, with the show-console flag, by
		/// Dlg2Data and the analysis button.
		/// </summary>
		private T_PREFERENCE_CS _PreferData = new T_PREFERENCE_CS();
		#endregion

		#region constructor
		/// <summary>
		/// 생성자
		/// </summary>
		public AnalysisSetDalbetec() {
			InitializeComponent();
			// Runs after InitializeComponent so the localized strings replace the designer's fixed
			// texts.
			ApplyLanguage();
		}

		/// <summary>
		/// 언어 설정을 적용하는 함수
		/// </summary>
		protected override void ApplyLanguage() {
			// The first, blank column is left untouched because it only carries the item check
			// boxes; the three dynamic labels share one string key.
			columnHeader1.Text = TM._LS( "IDS_NAME" );
			columnHeader2.Text = TM._LS( "IDS_CMD_RESULTFROM_TYPE" );
			btnDelete.Text = TM._LS( "IDS_DEL" );
			btnModify.Text = TM._LS( "IDS_MODIFY" );
			btnAdd.Text = TM._LS( "IDS_ADD" );
			grpAnalCase.Text = TM._LS( "IDS_START_ACAS" );
			lblName.Text = TM._LS( "IDS_NAME" );
			btnClose.Text = TM._LS( "IDS_CLOSE" );
			btnAnaysis.Text = TM._LS( "IDS_RUN_ANALYSIS" );
			this.chkRestart1.Text = TM._LS( "IDS_RESTART_ANAL1" );
			this.chkRestart2.Text = TM._LS( "IDS_RESTART_ANAL2" );
			this.chkRestart3.Text = TM._LS( "IDS_RESTART_ANAL3" );
			Text = TM._LS( "IDS_DEFASET_RUNANAL" );
			btnExport.Text = TM._LS( "IDS_CMD_EXPORT_FILE" );
			this.chkShowCMD.Text = TM._LS( "IDS_SWX_DALBETEC_ANAL_CMD" );
			this.label1.Text = TM._LS( "IDS_SWX_DALBETEC_ANAL_STATIC" );
			this.label2.Text = TM._LS( "IDS_SWX_DALBETEC_ANAL_DYNAMIC" );
			this.label3.Text = TM._LS( "IDS_SWX_DALBETEC_ANAL_DYNAMIC" );
			this.label4.Text = TM._LS( "IDS_SWX_DALBETEC_ANAL_DYNAMIC" );
		}

		/// <summary>
		/// 컨트롤을 초기화하는 함수
		/// </summary>
		public override void InitCtrls() {
			DBAdapter doc = DBAdapter.GetDocPoint();
			// Without a connection nothing is filled, so the combos and the list stay empty.
			if( !doc.isConnectDB() ) return;

			//설정정보
			doc.mainAdapter.GetPreference( this._PreferData );

			// The start combo offers only static cases, while the first restart combo offers
			// transient response or static-to-seep cases; the lower two restart combos default to
			// the transient list until a first restart case is chosen.
			List<D_ANAL_TYPE> aAS = new List<D_ANAL_TYPE>();
			aAS.Add( D_ANAL_TYPE._STATIC_ANALYSIS );
			this.cmbStcAcas.ChangeAnalType( aAS, true );

			List<D_ANAL_TYPE> aTRS = new List<D_ANAL_TYPE>();
			aTRS.Add( D_ANAL_TYPE._TRANSIENT_RESPONSE_ANALYSIS );
			aTRS.Add( D_ANAL_TYPE._STATIC_TO_SEEP_ANALYSIS );
			this.cmbDynAcas.ChangeAnalType( aTRS, true );
			this.SetCtrlAcasCmb( D_ANAL_TYPE._TRANSIENT_RESPONSE_ANALYSIS );

			// InitList also sets SelKey to the first set, which Data2Dlg then shows when
			// OnLoadForm calls it next.
			InitList();
		}

		/// <summary>
		/// 다이얼로그의 컨트롤들에 데이터를 올리는 함수
		/// </summary>
		public override void Data2Dlg() {
			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();

			// A SelKey of 0 means no set is selected, so the buffer is reset and the controls come
			// up empty.
			if( SelKey > 0 )
				doc.stagAdapter.GetAset( SelKey, _data );
			if( SelKey < 1 )
				_data.Initialize();

			this.txtName.Text = _data.strName;
			if( _data.aData.Count > 0 ) {
				doc.stagAdapter.GetAnalType( _data.aData[0].AcasK );
				this.cmbStcAcas.SetCurrentSelByKey( _data.aData[0].AcasK );
			}
			// Entry 1's analysis type reconfigures cmbDynAcas1 and cmbDynAcas2 through
			// SetCtrlAcasCmb before entries 2 and 3 are selected in them.
			if( _data.aData.Count > 1 ) {
				D_ANAL_TYPE nAcas = (D_ANAL_TYPE)doc.stagAdapter.GetAnalType( _data.aData[1].AcasK );
				this.cmbDynAcas.SetCurrentSelByKey( _data.aData[1].AcasK );
				this.SetCtrlAcasCmb( nAcas );
			}
			if( _data.aData.Count > 2 ) {
				doc.stagAdapter.GetAnalType( _data.aData[2].AcasK );
				this.cmbDynAcas1.SetCurrentSelByKey( _data.aData[2].AcasK );
			}
			if( _data.aData.Count > 3 ) {
				doc.stagAdapter.GetAnalType( _data.aData[3].AcasK );
				this.cmbDynAcas2.SetCurrentSelByKey( _data.aData[3].AcasK );
			}

			// Check boxes follow the entry count; for example, three entries check restart 1 and 2
			// only. ChangeRestartOption then enables or disables the matching combos.
			this.chkRestart1.Checked = _data.aData.Count > 1 ? true : false;
			this.chkRestart2.Checked = _data.aData.Count > 2 ? true : false;
			this.chkRestart3.Checked = _data.aData.Count > 3 ? true : false;
			ChangeRestartOption();
			ChangeGuidePicture();

			this.chkShowCMD.Checked = _PreferData.AnalOpt.bShowCMD;
		}

		/// <summary>
		/// DB에 다이얼로그 컨트롤의 데이터를 올리는 함수
		/// </summary>
		/// <returns>성공여부 반환</returns>
		public override bool Dlg2Data() {
			//해석세트 설정
			_data.Initialize();
			_data.strName = this.txtName.Text;
			_data.nAnalSetType = 1u;

			// The start case is required, and a key of 0 means nothing is selected. In that case
			// the method returns false before any preference is saved, leaving _data partly built.
			UInt32 StaAcaK = this.cmbStcAcas.GetCurSelKey();
			if( StaAcaK == 0 ) {
				MessageBox.Show( TM._LS("IDS_NOT_SELECTED_START_ACAS"), DBAdapter.GetProductName() );
				return false;
			}
			T_ASET_BASE_CS StaData = new T_ASET_BASE_CS();
			StaData.AcasK = StaAcaK;
			StaData.bInitDisp = false;
			_data.aData.Add( StaData );

			// Restart entries are nested, so a later case is read only when every earlier box is
			// checked, and entries are appended in chain order.
			if( this.chkRestart1.Checked ) {
				UInt32 Restart1 = this.cmbDynAcas.GetCurSelKey();
				if( Restart1 == 0 ) {
					MessageBox.Show( TM._LS("IDS_NOT_SELECTED_RESTART_ACAS1"), DBAdapter.GetProductName() );
					return false;
				}
				T_ASET_BASE_CS Restart1Data = new T_ASET_BASE_CS();
				Restart1Data.AcasK = Restart1;
				_data.aData.Add( Restart1Data );
				if( this.chkRestart2.Checked ) {
					UInt32 Restart2 = this.cmbDynAcas1.GetCurSelKey();
					// Only neighbouring restart cases are compared: restart 2 must differ from
					// restart 1, and restart 3 from restart 2. For example, keys 5 and 5 in the
					// first two restarts are rejected.
					if( Restart1 == Restart2 ) {
						MessageBox.Show(TM._LS("IDS_SWX_DALBETEC_ASET_ERR_CASE"), DBAdapter.GetProductName() );
						return false;
					}
					if( Restart2 == 0 ) {
						MessageBox.Show( TM._LS("IDS_NOT_SELECTED_RESTART_ACAS2"), DBAdapter.GetProductName() );
						return false;
					}
					T_ASET_BASE_CS Restart2Data = new T_ASET_BASE_CS();
					Restart2Data.AcasK = Restart2;
					_data.aData.Add( Restart2Data );
					if( this.chkRestart3.Checked ) {
						UInt32 Restart3 = this.cmbDynAcas2.GetCurSelKey();
						if( Restart2 == Restart3 ) {
							MessageBox.Show(TM._LS("IDS_SWX_DALBETEC_ASET_ERR_CASE"), DBAdapter.GetProductName() );
							return false;
						}
						if( Restart3 == 0 ) {
							MessageBox.Show( TM._LS("IDS_NOT_SELECTED_RESTART_ACAS3"), DBAdapter.GetProductName() );
							return false;
						}
						T_ASET_BASE_CS Restart3Data = new T_ASET_BASE_CS();
						Restart3Data.AcasK = Restart3;
						_data.aData.Add( Restart3Data );
					}
				}
			}

			//해석 도스창에 보여줄지에 대한 사용자 선택상태
			//설정정보
			this._PreferData.AnalOpt.bShowCMD = this.chkShowCMD.Checked;
			// The preference is saved here while the caller stores the set, so Add and Modify both
			// persist the show-console choice.
			DBAdapter doc = DBAdapter.GetDocPoint();
			if( !doc.isConnectDB() ) return false;

			//해석옵션 설정 저장
			doc.mainAdapter.SetPreference( this._PreferData, true );

			return true;
		}
		#endregion

		#region DBUpdateConnector members
		/// <summary>
		/// Only the after-buffer hint triggers a list refresh; every other hint is ignored.
		/// </summary>
		public void notifyUpdate(Int32 lHint, Int32 nDBID, Int32 nCMD, bool bDirectDrawLabel ) {
			if( lHint != D_UPDATE._BUFFER_AFTER ) return;
			UpdateBuffer();
		}
		#endregion

		#region private methods
		/// <summary>
		/// 버퍼의 내용으로 리스트뷰를 업데이트하는 함수
		/// </summary>
		private void UpdateBuffer() {
			DBAdapter doc = DBAdapter.GetDocPoint();
			if( doc == null ) return;
			if( doc.NCurrentBufferSize < 1 ) return;

			UInt32 key = 0;
			UInt32 oldKey = 0;
			// Commands are applied in buffer order. A modify arrives as an ASET_MFD record, whose
			// key is remembered, followed by an ASET_MFS record. The MFS key goes to ModifyItem as
			// its first argument and the remembered key as its second, and then the remembered key
			// is cleared.
			for( int i = 0 ; i < doc.NCurrentBufferSize ; ++i ) {
				int cmd = doc.UpdateCommand[i];
				key = (UInt32)doc.UpdateKey[i];
				if( cmd == D_CMD.ASET_ADD ) {
					InsertItem( key );
				} else if( cmd == D_CMD.ASET_DEL ) {
					DeleteItem( key );
				} else if( cmd == D_CMD.ASET_MFS ) {
					ModifyItem( key, oldKey );
					oldKey = 0;
				} else if( cmd == D_CMD.ASET_MFD ) {
					oldKey = key;
				}
			}
		}

		/// <summary>
		/// 리스트를 초기화하는 함수
		/// </summary>
		private void InitList() {
			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();

			UInt32[] keys = null;
			int retCnt = doc.stagAdapter.GetAsetKeyList( out keys );
			if( retCnt > 0 ) {
				ListViewItem item = new ListViewItem();
				foreach( UInt32 key in keys ) {
					// _data is reloaded for every key because GetAnalType reads the set last
					// loaded into it.
					_data.Initialize();
					doc.stagAdapter.GetAset( key, _data );

					// Each row holds an empty first cell for the check box, then the name, the
					// type text and the key. Only three columns exist, so the key cell is stored
					// but not shown, and later lookups parse it back from SubItems[3].
					item = new ListViewItem();
					item.SubItems.Add( _data.strName );
					item.SubItems.Add( GetAnalType() );
					item.SubItems.Add( key.ToString() );
					item.Checked = true;

					this.lstAset.Items.Add( item );
				}

				// The first returned key becomes the selection that Data2Dlg shows.
				this.SelKey = keys[0];
			}
		}

		private void InsertItem( UInt32 key ) {
			DBAdapter doc = DBAdapter.GetDocPoint();
			if( !doc.isConnectDB() ) return;
			// If the set cannot be read, the row is not added.
			if( !doc.stagAdapter.GetAset( key, this._data ) ) return;

			ListViewItem item = new ListViewItem();
			item.SubItems.Add( this._data.strName );
			item.SubItems.Add( this.GetAnalType() );
			item.SubItems.Add( key.ToString() );
			item.Checked = true;

			this.lstAset.Items.Add( item );
			// Scrolls to the new row, which is always appended last.
			this.lstAset.EnsureVisible( lstAset.Items[lstAset.Items.Count - 1].Index );
		}

		/// <summary>
		/// 리스트뷰 항목을 지우는 함수
		/// </summary>
		/// <param name="key">지울 해석세트의 키</param>
		private void DeleteItem( UInt32 key ) {
			int countSel = this.lstAset.Items.Count;
			if( countSel < 1 ) return;

			List<int> aDelIndexesList = new List<int>();
			UInt32 tmpKey = 0;
			for( int i = 0 ; i < this.lstAset.Items.Count ; ++i ) {
				// Every row whose stored key matches is collected, so duplicate rows are all
				// removed.
				if( UInt32.TryParse( this.lstAset.Items[i].SubItems[3].Text, out tmpKey ) && key == tmpKey ) {
					aDelIndexesList.Add( i );
				}
			}

			aDelIndexesList.Sort();
			// Removing from the highest index down keeps the lower indexes valid while the
			// collection shrinks.
			for( int i = aDelIndexesList.Count - 1 ; i >= 0 ; i-- ) {
				this.lstAset.Items.RemoveAt( aDelIndexesList[i] );
			}
			this.lstAset.Update();

			// The flag stops OnSelectedIndexChangedLstAset from reloading the controls for each
			// deselection.
			_isListChanging = true;
			foreach( ListViewItem li in this.lstAset.Items ) { li.Selected = false; }
			_isListChanging = false;

			// The row now at the first removed position is selected, or the last row if that
			// position is past the end. For example, removing index 4 of five rows selects index
			// 3, and removing index 1 selects the row that moved from 2 to 1. The flag is cleared
			// by then, so the handler reloads the controls.
			int nLastIndex = -1;
			if( aDelIndexesList.Count > 0 && this.lstAset.Items.Count > 0 ) {
				if( aDelIndexesList[0] < this.lstAset.Items.Count - 1 ) nLastIndex = aDelIndexesList[0];
				else nLastIndex = this.lstAset.Items.Count - 1;
			}
			
			if( nLastIndex >= 0 ) {
				this.lstAset.Items[nLastIndex].Selected = true;
				this.lstAset.EnsureVisible( nLastIndex );
			}
		}

		/// <summary>
		/// 리스트뷰 항목을 변경하는 함수
		/// </summary>
		/// <param name="oldKey">변경할 항목의 기존 키</param>
		/// <param name="newKey">변경된 해석세트의 키</param>
		private void ModifyItem( UInt32 oldKey, UInt32 newKey ) {
			DBAdapter doc = DBAdapter.GetDocPoint();
			if( !doc.isConnectDB() ) return;

			UInt32 tmpKey = 0;
			for( int i = 0 ; i < this.lstAset.Items.Count ; ++i ) {
				// Rows are matched by oldKey, refreshed from the set loaded under newKey and then
				// rekeyed. A row whose new set cannot be read is left as it was.
				if( UInt32.TryParse( this.lstAset.Items[i].SubItems[3].Text, out tmpKey ) && oldKey == tmpKey ) {
					if( !doc.stagAdapter.GetAset( newKey, _data ) ) continue;

					this.lstAset.Items[i].SubItems[1].Text = this._data.strName;
					this.lstAset.Items[i].SubItems[2].Text = this.GetAnalType();
					this.lstAset.Items[i].SubItems[3].Text = newKey.ToString();
					this.lstAset.EnsureVisible( i );
				}
			}
			this.lstAset.Update();
		}

		/// <summary>
		/// 선택되어 있는 AnalType (현재 중첩해석 1개만 지원함)에 대한 종류를 문자열로 반환 
		/// </summary>
		/// <returns>현재 선택되어 있는 AnalType에 대한 종류</returns>
		private string GetAnalType() {
			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();

			// Zero or one entry means a static-only set. Otherwise the last entry's case decides
			// the label; for example, a set ending in a static-to-seep case reports the
			// static-seep text, and an unlisted type gives an empty string.
			int acCount = _data.aData.Count;
			if( acCount <= 1 )
				return TM._LS("IDS_SWX_DALBETEC_ANAL_STATIC");
			
			D_ANAL_TYPE acKind = (D_ANAL_TYPE)doc.stagAdapter.GetAnalType( _data.aData[acCount - 1].AcasK );
			if( acKind == D_ANAL_TYPE._TRANSIENT_RESPONSE_ANALYSIS )
				return TM._LS("IDS_SWX_DALBETEC_ASET_TYPE");
			if( acKind == D_ANAL_TYPE._STATIC_TO_SEEP_ANALYSIS )
				return TM._LS("IDS_DALBETEC_ASET_STATIC_SEEP");
			if( acKind == D_ANAL_TYPE._SEEP_TRANSIENT_RESPONSE_ANALYSIS )
				return TM._LS("IDS_DALBETEC_ASET_DYNA_SEEP");

			return string.Empty;
		}

		/// <summary>
		/// 재시작 옵션을 변경하는 함수
		/// </summary>
		private void ChangeRestartOption() {
			// Enabling cascades: restart 1 is always available, restart 2 only when restart 1 is
			// checked, and restart 3 only when restart 2 is checked. Unchecking a level also
			// unchecks and disables every level below it.
			this.cmbDynAcas.Enabled = this.chkRestart1.Checked;
			if( this.chkRestart1.Checked ) {
				this.label2.Enabled = this.cmbDynAcas.Enabled = this.chkRestart2.Enabled = true;
				if( this.chkRestart2.Checked ) {
					this.label3.Enabled = this.cmbDynAcas1.Enabled = this.chkRestart3.Enabled = true;
					this.label4.Enabled = this.cmbDynAcas2.Enabled = this.chkRestart3.Checked;
				} else {
					this.label3.Enabled = this.cmbDynAcas1.Enabled = false;
					this.label4.Enabled = this.cmbDynAcas2.Enabled = this.chkRestart3.Enabled = this.chkRestart3.Checked = false;
				}
			} else {
				this.label2.Enabled = this.cmbDynAcas.Enabled = false;
				this.label3.Enabled = this.cmbDynAcas1.Enabled = this.chkRestart2.Enabled = this.chkRestart2.Checked = false;
				this.label4.Enabled = this.cmbDynAcas2.Enabled = this.chkRestart3.Enabled = this.chkRestart3.Checked = false;
			}
		}

		/// <summary>
		/// 언어 따라 가이드 그림을 바꾸는 함수
		/// </summary>
		private void ChangeGuidePicture() {
			((System.ComponentModel.ISupportInitialize)this.picGuide).BeginInit();
			// The Japanese nation code gets its own guide image, and every other code uses the
			// default one; either way the designer's initial image is replaced.
			EN_NATION_CODE nationCode = DBAdapter.GetNationCode();
			if( nationCode == EN_NATION_CODE.JAPANESE )
				this.picGuide.Image = Properties.Resources.aset_guide2_jp;
			else
				this.picGuide.Image = Properties.Resources.aset_guide2;
			((System.ComponentModel.ISupportInitialize)this.picGuide).EndInit();
		}

		/// <summary>
		/// 선택된 항목의 aset 키 반환
		/// </summary>
		/// <param name="aAsetK">선택한 aset 키 목록[out]</param>
		/// <returns>선택한 aset 개수 반환</returns>
		private int GetCheckedAsetKey( List<UInt32> aAsetK ) {
			// Rows that are unchecked, have an unparsable key cell or have a key of 0 are skipped,
			// and the number of added keys is returned.
			aAsetK.Clear();

			UInt32 tempKey = 0;
			foreach( ListViewItem li in this.lstAset.Items ) {
				if( li.Checked && UInt32.TryParse( li.SubItems[3].Text, out tempKey ) && tempKey >= 1 ) {
					aAsetK.Add( tempKey );
				}
			}

			return aAsetK.Count;
		}
		#endregion

		#region event handlers
		/// <summary>
		/// Subscription to update notifications follows the window handle's lifetime: it is
		/// connected on creation and disconnected on destruction.
		/// </summary>
		protected override void OnHandleCreated( EventArgs e ) {
			base.OnHandleCreated( e );
			NotifyCtrl.connect( this );
		}

		protected override void OnHandleDestroyed( EventArgs e ) {
			base.OnHandleDestroyed( e );
			NotifyCtrl.disconnect( this );
		}

		private void OnLoadForm( object sender, EventArgs e ) {
			// InitCtrls must run first because it fills the combos and sets the SelKey that
			// Data2Dlg uses.
			this.InitCtrls();
			this.Data2Dlg();
		}

		private void OnClickedChkRestart1( object sender, EventArgs e ) {
			this.ChangeRestartOption();
		}

		private void OnClickedChkRestart2( object sender, EventArgs e ) {
			this.ChangeRestartOption();
		}

		private void OnClickedChkRestart3( object sender, EventArgs e ) {
			this.ChangeRestartOption();
		}

		/// <summary>
		/// Skipped while DeleteItem clears selections or when nothing is selected. The key is
		/// looked up by the row's name cell rather than its stored key cell.
		/// </summary>
		private void OnSelectedIndexChangedLstAset( object sender, EventArgs e ) {
			if( _isListChanging ) return;
			if( this.lstAset.SelectedItems.Count == 0 ) return;

			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();
			this.SelKey = doc.stagAdapter.GetAsetKey( this.lstAset.SelectedItems[0].SubItems[1].Text );
			Data2Dlg();
		}

		/// <summary>
		/// The list is not touched here; rows are added only through notifyUpdate and UpdateBuffer.
		/// </summary>
		private void OnClickedBtnAdd( object sender, EventArgs e ) {
			if( !Dlg2Data() ) return;

			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();
			doc.stagAdapter.AddAset( _data );
		}

		private void OnClickedBtnModify( object sender, EventArgs e ) {
			if( this.lstAset.SelectedItems.Count < 1 ) {
				MessageBox.Show( TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName() );
				return;
			}
			if( !Dlg2Data() ) return;

			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();
			// After validation succeeds, the target key is resolved from the selected row's name,
			// and the rebuilt _data replaces that set.
			SelKey = doc.stagAdapter.GetAsetKey( this.lstAset.SelectedItems[0].SubItems[1].Text );
			doc.stagAdapter.ModifyAset( SelKey, _data );
		}

		private void OnClickedBtnDelete( object sender, EventArgs e ) {
			if( this.lstAset.SelectedItems.Count < 1 ) {
				MessageBox.Show( TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName() );
				return;
			}

			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();

			List<UInt32> aDelKeys = new List<UInt32>();
			UInt32 delKey = 0;
			// All selected rows are looked up by name and deleted in one call; names that resolve
			// to 0 are skipped.
			foreach( ListViewItem li in this.lstAset.SelectedItems ) {
				delKey = doc.stagAdapter.GetAsetKey( li.SubItems[1].Text );
				if( delKey >= 1 ) {
					aDelKeys.Add( delKey );
				}
			}
			doc.stagAdapter.DelAset( aDelKeys.ToArray() );
		}

		private void OnClickedBtnClose( object sender, EventArgs e ) {
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Only checked rows are run, regardless of the selection, and the show-console choice is
		/// saved before the run starts.
		/// </summary>
		private void OnClickedBtnAnalysis( object sender, EventArgs e ) {
			List<UInt32> aAsetK = new List<UInt32>();
			if( GetCheckedAsetKey( aAsetK ) < 1 ) {
				MessageBox.Show( TM._LS("IDS_NOT_EXIST_CHECKED_ASET"), DBAdapter.GetProductName() );
				return;
			}

			//설정정보
			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();
			this._PreferData.AnalOpt.bShowCMD = this.chkShowCMD.Checked;
			doc.mainAdapter.SetPreference( this._PreferData, true );

			doc.mainAdapter.RunDALBETEC( aAsetK );
		}

		/// <summary>
		/// Export uses the same checked keys but does not save the show-console preference.
		/// </summary>
		private void OnClickedBtnExport( object sender, EventArgs e ) {
			List<UInt32> aAsetK = new List<UInt32>();
			if( GetCheckedAsetKey( aAsetK ) < 1 ) {
				MessageBox.Show( TM._LS("IDS_NOT_EXIST_CHECKED_ASET"), DBAdapter.GetProductName() );
				return;
			}

			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();

			doc.mainAdapter.WriteDALBETECData( aAsetK );
		}

		private void SetCtrlAcasCmb( D_ANAL_TYPE nAcas ) {
			List<D_ANAL_TYPE> aCase = new List<D_ANAL_TYPE>();
			// A transient first restart limits later restarts to transient cases, and a
			// static-to-seep one limits them to seep transient cases. Any other type leaves both
			// lists unchanged.
			if( nAcas == D_ANAL_TYPE._TRANSIENT_RESPONSE_ANALYSIS ) {
				aCase.Add( D_ANAL_TYPE._TRANSIENT_RESPONSE_ANALYSIS );
				this.cmbDynAcas1.ChangeAnalType( aCase, true );
				this.cmbDynAcas2.ChangeAnalType( aCase, true );
			} else if( nAcas == D_ANAL_TYPE._STATIC_TO_SEEP_ANALYSIS ) {
				aCase.Add( D_ANAL_TYPE._SEEP_TRANSIENT_RESPONSE_ANALYSIS );
				this.cmbDynAcas1.ChangeAnalType( aCase, true );
				this.cmbDynAcas2.ChangeAnalType( aCase, true );
			}
		}
		#endregion

		/// <summary>
		/// Changing the first restart case re-derives the allowed types of the two lower restart
		/// combos.
		/// </summary>
		private void cmbDynAcas_SelectedIndexChanged( object sender, EventArgs e ) {
			DBAdapter doc = DBAdapter.GetDocPoint();
			doc.isConnectDB();

			uint key = this.cmbDynAcas.GetCurSelKey();
			D_ANAL_TYPE nAcas = (D_ANAL_TYPE)doc.stagAdapter.GetAnalType( key );

			this.SetCtrlAcasCmb( nAcas );
		}
	}
}
