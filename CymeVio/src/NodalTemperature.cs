using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using gdbAdapter;

namespace CymeVio
{
	public partial class NodalTemperature : LFormBase
	{
		/// <summary>
		/// 생성자
		/// </summary>
		public NodalTemperature()
		{
			InitializeComponent();
			ApplyLanguage();
			// Preview Command Type을 설정한다.
			SetPreviewType( D_LABEL._NDTP );
			InitHandler();
		}

		protected override void ApplyLanguage()
		{
			btnApply.Text = TM._LS( "IDS_APPLY" );
			btnClose.Text = TM._LS( "IDS_CLOSE" );
			btnOK.Text = TM._LS( "IDS_OK" );
			lblBaseFunction.Text = TM._LS( "IDS_FUNCTION" );
			lblTemperature.Text = TM._LS( "IDS_CMD_TEMPERATURE" );
			lblLoadSet.Text = TM._LS( "IDS_LOAD_SET" );
			Text = TM._LS( "IDS_CMD_NODALTEMP" );
		}

		/// <summary>
		/// controls 들을 초기화 한다.
		/// </summary>
		public override void InitCtrls()
		{
			cmbLoadSet.Initialize();
			cmbBaseFunc.Initialize();
			txtTemperature.SetUnitType( D_UNITSYS._TEMPER );
			untTemperature.SetUnitType( D_UNITSYS._TEMPER );
		}
		/// <summary>
		/// DB data를 GUI에 넣어준다.
		/// </summary>
		public override void Data2Dlg()
		{
			// Data2Dlg reads a freshly constructed T_NDTP_CS, not a stored record, so load and
			// reset show the object type and temperature of a new load.
			T_NDTP_CS data = new T_NDTP_CS();
			selectButtonVariableType.SelectedIndex = data.nObjectType;
			txtTemperature.SetValue( data.dTemp );
		}
		/// <summary>
		/// GUI data를 DB에 Save한다.
		/// </summary>
		public override bool Dlg2Data()
		{
			DBAdapter adapter = DBAdapter.GetDocPoint();
			if( !adapter.isConnectDB() ) return false;

			// Saving and previewing build the record from the same three controls; a field added
			// here must also be set in AddPreviewData.
			T_NDTP_CS data = new T_NDTP_CS();
			data.nObjectType = selectButtonVariableType.SelectedIndex;
			data.dTemp = txtTemperature.GetValue();
			data.BaseFuncK = cmbBaseFunc.GetCurFuncKey();
			List<UInt32> nSelList = selectButtonVariableType.GetSelectedKeyList();
			// The load set is passed by its displayed text, not by key, so the combo text must
			// match a load set name.
			return adapter.loadAdapter.AddNdtp( nSelList, data, cmbLoadSet.Text );
		}
		private void InitHandler()
		{
			// Hooked up once in the constructor; calling it again would run each preview update
			// twice.
			selectButtonVariableType.SelectedKeyListChanged += selectButtonVariableType_SelectedKeyListChanged;
		}
		/// <summary>
		/// Preview Data를 추가한다.
		/// </summary>
		/// <returns></returns>
		protected override bool AddPreviewData()
		{
			DBAdapter adapter = DBAdapter.GetDocPoint();
			if( !adapter.isConnectDB() ) return false;

			T_NDTP_CS data = new T_NDTP_CS();
			data.nObjectType = selectButtonVariableType.SelectedIndex;
			data.dTemp = txtTemperature.GetValue();
			data.BaseFuncK = cmbBaseFunc.GetCurFuncKey();
			List<UInt32> nList = selectButtonVariableType.GetSelectedKeyList();
			return adapter.loadAdapter.AddPreviewNdtp( data, nList );
		}
		/// <summary>
		/// 폼이 Load 될때 호출한다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLoadForm( object sender, EventArgs e )
		{
			// Controls must be initialized before Data2Dlg sets their values.
			InitCtrls();
			Data2Dlg();
		}
		/// <summary>
		/// 하중세트 버튼 click event process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnLoadSet_Click( object sender, EventArgs e )
		{
			LoadSet dlg = new LoadSet();
			dlg.SetInitPos( MLib.MFormBaseInitPos.CENTER );
			dlg.ShowDialog( this );
			dlg.Dispose();
		}
		/// <summary>
		/// 함수 버튼 click event process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnFunction_Click( object sender, EventArgs e )
		{
			BaseFunction dlg = new BaseFunction();
			dlg.SetInitPos( MLib.MFormBaseInitPos.CENTER );
			// Index 0 is not passed on, so the function dialog opens with no current key when the
			// first entry or nothing is picked.
			if( 0 < cmbBaseFunc.SelectedIndex )
				dlg.CurKey = cmbBaseFunc.GetCurSelKey();
			dlg.ShowDialog( this );
			dlg.Dispose();
		}
		/// <summary>
		/// 절점온도하중을 미리 보기 처리 한다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPreview_Click( object sender, EventArgs e )
		{
			OnPreview();
		}
		/// <summary>
		/// Reset 버튼 click event process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnReset_Click( object sender, EventArgs e )
		{
			// preview data 지움.
			CheckPreviewData( true );
			List<UInt32> keys = selectButtonVariableType.GetSelectedKeyList();
			// Deselecting only when keys exist avoids a needless change event from an empty
			// selection.
			if( 0 < keys.Count )
				selectButtonVariableType.DeselectSelectedKeys();

			InitCtrls();
			Data2Dlg();
		}
		/// <summary>
		/// OK 버튼 click event process
		/// OK : 확인
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click( object sender, EventArgs e )
		{
			if( Dlg2Data() )
			{
				// After a successful save the preview is cleared with false and the selection is
				// dropped, so the next pick starts empty. If the save fails, both are kept.
				CheckPreviewData( false );
				selectButtonVariableType.DeselectSelectedKeys();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		/// <summary>
		/// Cancel 버튼 click event process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click( object sender, EventArgs e )
		{
			List<UInt32> nKeys = selectButtonVariableType.GetSelectedKeyList();
			// The preview is cleared only when something is selected, since a preview needs
			// selected keys.
			if( 0 < nKeys.Count )
			{
				CheckPreviewData( false );
				selectButtonVariableType.DeselectSelectedKeys();
			}
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// 적용 버튼 click event process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnApply_Click( object sender, EventArgs e )
		{
			// Apply saves like OK but leaves the dialog open for another selection.
			if( Dlg2Data() )
			{
				CheckPreviewData( false );
				selectButtonVariableType.DeselectSelectedKeys();
			}
		}
		/// <summary>
		/// Selection list가 변경 되었을 때 화면에 Preview한다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void selectButtonVariableType_SelectedKeyListChanged( object sender, EventArgs e )
		{
			// Each change of the selected keys rebuilds the preview from the current control
			// values.
			UpdatePreviewData();
		}
		/// <summary>
		/// Help Process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="hlpevent"></param>
		private void OnHelpRequested( object sender, HelpEventArgs hlpevent )
		{
			DBAdapter adapter = DBAdapter.GetDocPoint();
			if( adapter.isConnectDB() )
			{
				FormMainBase form_main = adapter.CtrlManager.FormMain;
				if( form_main != null )
				{
					form_main.ExecuteOnlineHelp( sender, hlpevent );
				}
			}
		}
	}
}
