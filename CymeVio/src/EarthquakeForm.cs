using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using GTS2D_db;

namespace CymeVio
{
	//////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// <para>EarthquakeForm.</para>
	/// </summary>
	public partial class EarthquakeForm : SFormBase
	{
		#region 생성, 파괴

		/// <summary>
		/// <para>Initializes a new instance of the EarthquakeForm class.</para>
		/// </summary>
		public EarthquakeForm()
		{
			InitializeComponent();

			// 언어변환
			this.ApplyLanguage();
		}

		/// <summary>
		/// 언어변환
		/// </summary>
		protected override void ApplyLanguage()
		{
			this.lblAmpiltude.Text = TM._LS("IDS_DYNA_EARTHQUAKE_AMPILTUDE");
			this.lblScale.Text = TM._LS("IDS_DYNA_EARTHQUAKE_SCALE");

			this.btnCancel.Text = TM._LS("IDS_CANCEL");
			this.btnOK.Text = TM._LS("IDS_OK");

			this.btnImport.Text = TM._LS("IDS_IMPORT2");

			this.rdoEarthquake.Text = TM._LS("IDS_DYNA_EARTHQUAKE");
			this.rdoImport.Text = TM._LS("IDS_DYNA_EARTHQUAKE_USERDEFINED");

			this.Text = TM._LS("IDS_DYNA_EARTHQUAKE_CREATE");
		}

		#endregion

		#region 기본 속성

		/// <summary>
		/// The scale defaults of 1.0 match the initial "1" in the edit boxes. AMPLI and SCALE
		/// change only when OK is pressed.
		/// </summary>
		private double _ampli = 1.0;

		/// <summary>
		/// <para>AMPLI의 Get 메서드.</para>
		/// </summary>
		/// <returns>double을 반환합니다.</returns>
		public double AMPLI
		{
			get	{ return _ampli; }
		}

		private double _scale = 1.0;

		/// <summary>
		/// <para>SCALE의 Get 메서드.</para>
		/// </summary>
		/// <returns>double을 반환합니다.</returns>
		public double SCALE
		{
			get	{ return _scale; }
		}

		private string _filePath = string.Empty;

		/// <summary>
		/// <para>FilePath의 Get 메서드.</para>
		/// </summary>
		/// <returns>string을 반환합니다.</returns>
		public string FilePath
		{
			get	{ return _filePath; }
		}

		private string _filePathImport = string.Empty;

		private string _eqName = string.Empty;

		/// <summary>
		/// <para>EqName의 Get 메서드.</para>
		/// </summary>
		/// <returns>string을 반환합니다.</returns>
		public string EqName
		{
			get	{ return _eqName; }
		}

		private string _eqDesc = string.Empty;

		/// <summary>
		/// <para>EqDesc의 Get 메서드.</para>
		/// </summary>
		/// <returns>string을 반환합니다.</returns>
		public string EqDesc
		{
			get	{ return _eqDesc; }
		}

		#endregion


		#region 메시지 핸들러

		/// <summary>
		/// <para>Form(Dialog) 초기화.</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLoadForm(object sender, EventArgs e)
		{
			this.cmbEarthquake.Enabled = this.rdoEarthquake.Checked;
			this.btnImport.Enabled = this.rdoImport.Checked;

			this.cmbEarthquake.ResetItem();

			List<string> namelist = new List<string>();
			List<uint> keylist = new List<uint>();
			int nCount = gdbAdapter.CDynaAdapter.GetTHFunctionList(namelist, keylist);

			// Suppresses OnSelchangeEarthquake while items are added, so the description is not
			// refreshed once per item; it is refreshed once after the list is filled.
			_isComboChange = true;

			for (int i = 0; i < nCount; i++)
			{
				this.cmbEarthquake.AddItem(keylist[i], namelist[i]);
			}

			_isComboChange = false;

			// Index 0 is selected only when the list returned at least one entry. The guard is already
			// cleared here, so this assignment raises OnSelchangeEarthquake, and ChangeEarthquake
			// runs again below.
			if (nCount > 0)
				this.cmbEarthquake.SelectedIndex = 0;

			// 설명 갱신
			ChangeEarthquake();
		}

		/// <summary>
		/// <para>콤보 파일 선택에 대한 처리</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSelchangeEarthquake(object sender, EventArgs e)
		{
			if (_isComboChange == true)
				return;

			// 설명 갱신
			ChangeEarthquake();
		}
		bool _isComboChange = false;

		/// <summary>
		/// <para>지진설명 표시</para>
		/// </summary>
		private void ChangeEarthquake()
		{
			if (rdoEarthquake.Checked == true)
			{
				uint key = this.cmbEarthquake.GetCurSelKey();
				string tname = gdbAdapter.CDynaAdapter.GetTHDBName(key);
				string tdesc = gdbAdapter.CDynaAdapter.GetTHDBDesc(key);

				this.txtDesc.Text = string.Format("{0}\r\n{1}", tname, tdesc);
			}
			else
			{
				// The import-mode description shows the selected path, or only the heading line
				// when no file has been chosen yet.
				this.txtDesc.Text = string.Format("Import SGS file(dbs)\r\n{0}", _filePathImport);
			}
		}

		/// <summary>
		/// <para>확인 버튼에 대한 처리</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClickBtnOK(object sender, EventArgs e)
		{
			if (rdoEarthquake.Checked == true)
			{
				uint key = this.cmbEarthquake.GetCurSelKey();

				_eqName = gdbAdapter.CDynaAdapter.GetTHDBName(key);
				_eqDesc = gdbAdapter.CDynaAdapter.GetTHDBDesc(key);

				// 원본 파일(*.dbs)이 DB 안에 있도록 처리
				DBAdapter docpoint = DBAdapter.GetDocPoint();
				// Without a database connection the dialog just stays open, with no message.
				if (docpoint.isConnectDB() == false)
					return;

				// 결과폴더지정 : DB파일 경로
				string strFile = string.Empty;
				// The path is built by joining the DB folder and the record file name with no
				// separator, so GetDBPath must return the folder with a trailing separator.
				if (docpoint.mainAdapter.GetDBPath(ref strFile) == true)
					_filePath = string.Format("{0}{1}", strFile, gdbAdapter.CDynaAdapter.GetTHDBFileName(key));
				else
					_filePath = string.Empty;
			}
			else
			{
				// In import mode, if no file was ever picked, _filePathImport is still empty, so
				// the data error is shown.
				_filePath = _filePathImport;
				MFileCtrl fname = new MFileCtrl(_filePath);
				_eqName = fname.GetFileName();
				_eqDesc = string.Format("Import SGS file(dbs)\r\n{0}", _eqName);
			}

			// _eqName and _eqDesc are already overwritten at this point even when the dialog does
			// not close.
			if (_filePath == string.Empty)
			{
				MessageBox.Show(TM._LS("IDS_DYNA_EARTHQUAKE_ERROR_DATA"), DBAdapter.GetProductName());
				return;
			}

			// 진폭스케일
			_ampli = this.edtAmpiltude.GetValue();

			// Zero and negative values are rejected. The message reads like "<label> > 0", using
			// the localized label text.
			if (_ampli <= 0.0)
			{
				MessageBox.Show(string.Format("{0} > 0", this.lblAmpiltude.Text), DBAdapter.GetProductName());
				return;
			}

			// 시간스케일
			_scale = this.edtScale.GetValue();

			// The time scale follows the same rule as the amplitude scale: it must be strictly
			// positive.
			if (_scale <= 0.0)
			{
				MessageBox.Show(string.Format("{0} > 0", this.lblScale.Text), DBAdapter.GetProductName());
				return;
			}


			// 루틴 종료
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// <para>취소 버튼에 대한 처리</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClickBtnCancel(object sender, EventArgs e)
		{
			// 루틴 종료
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// <para>파일불러오기 버튼에 대한 처리</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClickBtnImport(object sender, EventArgs e)
		{
			DBAdapter docpoint = DBAdapter.GetDocPoint();
			if (docpoint.isConnectDB() == false)
				return;

			// 결과폴더지정 : DB파일 경로
			OpenFileDialog dlg = new OpenFileDialog();
			string strFile = string.Empty;
			if (docpoint.mainAdapter.GetDBPath(ref strFile) == true)
			{
				// 기본 폴더 설정
				dlg.InitialDirectory = strFile;
			}

			// 단일 파일만
			dlg.Multiselect = false;

			// 파일 형식
			dlg.Filter = "SGS dbase file (*.dbs)|*.dbs";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The description refreshes only after a file is confirmed. Cancelling the dialog
				// keeps the previous path.
				_filePathImport = dlg.FileName;

				// 설명 갱신
				ChangeEarthquake();
			}
			dlg.Dispose();
		}


		/// <summary>
		/// Importer를 불러올 파일경로 처리
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnChangeMethod(object sender, EventArgs e)
		{
			this.cmbEarthquake.Enabled = this.rdoEarthquake.Checked;
			this.btnImport.Enabled = this.rdoImport.Checked;

			// 지진파 체크
			if (rdoEarthquake.Checked == true)
			{
				// 설명 갱신
				ChangeEarthquake();
			}
			else if (rdoImport.Checked == true)
			{
				// OnChangeMethod fires for both radio buttons, the one being unchecked and the one
				// being checked. The file dialog opens only for the event raised by rdoImport
				// itself, so it never opens twice for one switch.
				if (sender is RadioButton)
				{
					RadioButton radioBtn = sender as RadioButton;
					// Compares by Text, so it relies on the two radio buttons keeping different
					// texts after ApplyLanguage.
					if (radioBtn.Text == rdoImport.Text)
					{
						// 불러오기
						OnClickBtnImport(sender, e);
					}
				}
			}
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			DBAdapter docpoint = DBAdapter.GetDocPoint();
			if (docpoint.isConnectDB() == false)
				return;

			FormMainBase mainForm = docpoint.CtrlManager.FormMain;
			if (null != mainForm)
				mainForm.ExecuteOnlineHelp(sender, hlpevent);
		}

		#endregion

	}

}
