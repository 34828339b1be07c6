/*
 * A dialog for adding or editing one unsaturated property function record. Data2Dlg reads the
 * record for _curKey from DBAdapter's attrAdapter, or starts a blank one when the key is 0, and
 * fills the shared controls. It then shows PWPage for function type 0 or PKPage for the other
 * types inside funcPanel. Dlg2Data copies the controls back into _uspfData, and OK or Apply writes
 * it back, matched by name. The isDataChanging flag silences the change handlers while code fills
 * controls, and a NotifyCtrl connection adds newly created function names to the name combo. For
 * type 0 the curves can be exported to an Excel workbook.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;

using Microsoft.Office.Interop.Excel;

namespace CymeVio
{
	public partial class UnsaturatedPropFunc : SFormBase, DBUpdateConnector
	{
		/// <summary>
		/// Key of the record being edited. A value of 0 makes Data2Dlg start from an initialized
		/// record instead of reading the database.
		/// </summary>
		private UInt32			_curKey;
		public UInt32			CurKey
		{ get{ return _curKey; }  set { _curKey = value; } }
		
		/// <summary>
		/// Working record shared by both pages. It is filled from the database or the controls and
		/// is the object passed to ModifyUspf and AddUspf.
		/// </summary>
		T_USPF_CS				_uspfData = new T_USPF_CS();
		private PKPage			_pkPage;
		private PWPage			_pwPage;
		/// <summary>
		/// While true, the selection, checkbox and scale-factor handlers return at once, so
		/// programmatic control updates do not reload data or redraw charts.
		/// </summary>
		private bool			isDataChanging;

		public UnsaturatedPropFunc()
		{
			InitializeComponent();
			ApplyLanguage();
			InitHandler();

			_pkPage = new PKPage();
			_pkPage.Dock = DockStyle.Fill;
			_pwPage = new PWPage();
			_pwPage.Dock = DockStyle.Fill;
			// The PW page is placed first; Data2Dlg later swaps in the page that matches the
			// loaded function type.
			funcPanel.Controls.Add(_pwPage);
			// Runs after ApplyLanguage, so the database's function names replace the single
			// localized entry that ApplyLanguage put in the name combo.
			InitCombo();
		}

		~UnsaturatedPropFunc()
		{
			FreeHandler();
		}


		// Methods
		protected override void ApplyLanguage()
		{
			grpFuncName.Text		= TM._LS("IDS_CMD_FUNC_NAME");
			cmbFuncName.Items.Clear();
			cmbFuncName.Items.AddRange(new object[] {
							TM._LS("IDS_CMD_UNSATFUNC_UNSATURATION")});
			grpScaleFactor.Text     = TM._LS("IDS_CMD_UNSATFUNC_SCALE_FACTOR");
			grpGraphOptionP.Text    = TM._LS("IDS_CMD_UNSATFUNC_GRAPH_OP_P");
			chkGrpOptPY.Text		= TM._LS("IDS_CMD_UNSATFUNC_OPTP_Y");
			grpGraphOptionW.Text    = TM._LS("IDS_CMD_UNSATFUNC_GRAPH_OP"); 
			chkGrpOptWY.Text		= TM._LS("IDS_CMD_UNSATFUNC_OPTP_Y");
			btnOk.Text				= TM._LS("IDS_OK");
			btnClose.Text			= TM._LS("IDS_CLOSE");
			btnApply.Text			= TM._LS("IDS_APPLY");
			Text					= TM._LS("IDS_CMD_UNSATFUNC");
			chkGrpOptPX.Text		= TM._LS("IDS_CMD_UNSATFUNC_OPTP_X");
			chkGrpOptWX.Text		= TM._LS("IDS_CMD_UNSATFUNC_OPTP_X");
			grpFuncType.Text		= TM._LS("IDS_CMD_UNSATFUNC_FUNC_TYPE");
			cmbFuncType.Items.Clear();
			cmbFuncType.Items.AddRange(new object[] {
							TM._LS("IDS_CMD_UNSATFUNC_TYPE1"),
							TM._LS("IDS_CMD_UNSATFUNC_TYPE2"),
							TM._LS("IDS_CMD_UNSATFUNC_TYPE3")});
			btnExcel.Text			= TM._LS("IDS_CMD_EXPORT_EXCEL_BTN");
		}

		public override void InitCtrls()
		{
			txtScaleFactor.SetUnitType(D_UNITSYS._NONE);
		}

		public override void Data2Dlg()
		{
			isDataChanging			= true;
			// A key of 0 means a new function. Initialize gives default values in place of a
			// database read.
			if(_curKey > 0) {
				DBAdapter	dba		= DBAdapter.GetDocPoint();
				(dba).isConnectDB();
				dba.attrAdapter.GetUspf(_curKey, _uspfData);
			}
			else _uspfData.Initialize();

			txtScaleFactor.SetValue(_uspfData.dScaleFactor);
			_pwPage._dScaleFactor	= _uspfData.dScaleFactor;

			// The name is selected only if it is already in the combo. Otherwise the combo keeps
			// its current selection or text.
			int	index	= cmbFuncName.Items.IndexOf(_uspfData.strName);
			if(index >= 0 && cmbFuncName.Items.Count > 0) {
				cmbFuncName.SelectedIndex	= index;
			}
			// SelectedIndex accepts only -1 through 2 for the three type items, so a stored
			// nFuncType outside that range throws here.
			cmbFuncType.SelectedIndex		= _uspfData.nFuncType;
			// The checkboxes must be set before ShowPWPage or ShowPKPage below, because those
			// methods copy the Checked states into the page.
			chkGrpOptPY.Checked				= _uspfData.bPYLog;
			chkGrpOptWY.Checked				= _uspfData.bWYLog;
			chkGrpOptPX.Checked				= _uspfData.bPXLog;
			chkGrpOptWX.Checked				= _uspfData.bWXLog;

			if(_uspfData.nFuncType == 0) {
				_pwPage._curData	= _uspfData;
				ShowPWPage();
				grpGraphOptionW.Visible	= true;
				_pwPage.Data2Dlg();
			}
			else {
				_pkPage._uspfD	= _uspfData;
				ShowPKPage();
				grpGraphOptionW.Visible	= false;
				_pkPage.Data2Dlg();
			}
			isDataChanging				= false;
		}

		public override bool Dlg2Data()
		{
			// SelectedItem is null when nothing is picked from the list, so any typed text is used
			// as the name. That name later decides whether OK and Apply modify an existing record
			// or add a new one.
			_uspfData.strName		= ( cmbFuncName.SelectedItem == null ? cmbFuncName.Text : cmbFuncName.SelectedItem.ToString() );
			_uspfData.nFuncType		= cmbFuncType.SelectedIndex;
			_uspfData.dScaleFactor  = txtScaleFactor.GetValue();
			_uspfData.bPYLog		= chkGrpOptPY.Checked;
			_uspfData.bWYLog		= chkGrpOptWY.Checked;
			_uspfData.bPXLog		= chkGrpOptPX.Checked;
			_uspfData.bWXLog		= chkGrpOptWX.Checked;

			if(_uspfData.nFuncType == 0) {
				_pwPage.Dlg2Data(ref _uspfData);
			}
			else {
				_pkPage.Dlg2Data(ref _uspfData);
			}
			// This returns true in every case, so callers that test the result always go on.
			return true;
		}

		private void ShowPWPage()
		{
			grpScaleFactor.Enabled	= true;
			// Clearing the panel first means only one page is hosted at a time.
			funcPanel.Controls.Clear();
			funcPanel.Controls.Add(_pwPage);
			_pwPage._bPYLog			= chkGrpOptPY.Checked;
			_pwPage._bWYLog			= chkGrpOptWY.Checked;
			_pwPage._bPXLog			= chkGrpOptPX.Checked;
			_pwPage._bWXLog			= chkGrpOptWX.Checked;
		}
		
		private void ShowPKPage()
		{
			// The scale factor is disabled on the PK page; only the PW page's charts read it.
			grpScaleFactor.Enabled	= false;
			funcPanel.Controls.Clear();
			funcPanel.Controls.Add(_pkPage);
			// The PK page X axis follows chkGrpOptPX.
			_pkPage._bXLog			= chkGrpOptPX.Checked;
			_pkPage._bYLog			= chkGrpOptPY.Checked;
		}

		private void InitCombo()
		{
			DBAdapter		dba		= DBAdapter.GetDocPoint();
			(dba).isConnectDB();
			UInt32[]		keyList;
			dba.attrAdapter.GetUspfKeyList(out keyList);

			T_USPF_CS		uspf	= new T_USPF_CS();
			cmbFuncName.Items.Clear();
			// The one uspf object is reused for every key. Initialize runs before each GetUspf so
			// values from the previous record do not carry over into the next name.
			foreach(UInt32 key in keyList) {
				uspf.Initialize();
				dba.attrAdapter.GetUspf(key, uspf);
				cmbFuncName.Items.Add(uspf.strName);
			}
		}

		private void InitHandler()
		{
			Load							+= new EventHandler(OnLoadForm);
			cmbFuncName.SelectedIndexChanged+= new EventHandler(cmbFuncName_SelectedIndexChanged);
			cmbFuncType.SelectedIndexChanged+= new EventHandler(cmbFuncType_SelectedIndexChanged);
			chkGrpOptPY.CheckedChanged		+= new EventHandler(chkGrpOptP_CheckedChanged);
			chkGrpOptWY.CheckedChanged		+= new EventHandler(chkGrpOptW_CheckedChanged);
			chkGrpOptPX.CheckedChanged		+= new EventHandler(chkGrpOptP_CheckedChanged);
			chkGrpOptWX.CheckedChanged		+= new EventHandler(chkGrpOptW_CheckedChanged);
			txtScaleFactor.TextChanged		+= new EventHandler(txtScaleFactor_TextChanged);
		}

		private void FreeHandler()
		{
			Load							-= new EventHandler(OnLoadForm);
			cmbFuncName.SelectedIndexChanged-= new EventHandler(cmbFuncName_SelectedIndexChanged);
			cmbFuncType.SelectedIndexChanged-= new EventHandler(cmbFuncType_SelectedIndexChanged);
			chkGrpOptPY.CheckedChanged		-= new EventHandler(chkGrpOptP_CheckedChanged);
			chkGrpOptWY.CheckedChanged		-= new EventHandler(chkGrpOptW_CheckedChanged);
			chkGrpOptPX.CheckedChanged		-= new EventHandler(chkGrpOptP_CheckedChanged);
			chkGrpOptWX.CheckedChanged		-= new EventHandler(chkGrpOptW_CheckedChanged);
			txtScaleFactor.TextChanged		-= new EventHandler(txtScaleFactor_TextChanged);
		}

		// 
		// notifyUpdate
		// 
		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only notifications with the hint D_UPDATE._BUFFER_AFTER are handled; every other
			// hint is ignored.
			if( lHint != D_UPDATE._BUFFER_AFTER ) return;
				
			UpdateBuffer();
		}

		private void UpdateBuffer()
		{
			DBAdapter	dba = DBAdapter.GetDocPoint();
			if( dba == null ) return;
			if( dba.NCurrentBufferSize < 1 ) return;

			UInt32	curKey = 0;

			// UpdateCommand and UpdateKey are read as parallel arrays over the first
			// NCurrentBufferSize entries.
			for( int i=0; i<dba.NCurrentBufferSize; i++ ) 
			{
				int		nCMD	 = dba.UpdateCommand[i];
				curKey = (UInt32)dba.UpdateKey[i];

				switch( nCMD ) 
				{
					// Only additions change the name list. Other commands in the buffer are
					// ignored here.
					case D_CMD.USPF_ADD		:	InsertItem( curKey );		break;
				}
			}
		}
		
		private void InsertItem(UInt32 key)
		{
			isDataChanging	= true;
			DBAdapter				dba	= DBAdapter.GetDocPoint();
			(dba).isConnectDB();
			
			T_USPF_CS		data	= new T_USPF_CS(); 
			// The name is not in the notification, so the new record is read by key to get it.
			dba.attrAdapter.GetUspf(key, data);
			
			cmbFuncName.Items.Add(data.strName);	
			isDataChanging			= false;
		}

		private void DeleteItem(UInt32 key)
		{
			isDataChanging	= true;
			DBAdapter				dba	= DBAdapter.GetDocPoint();
			(dba).isConnectDB();
			
			T_USPF_CS		data	= new T_USPF_CS(); 
			// The record is read by key to get its name, and the first combo item equal to that
			// string is removed. If no item matches, Remove leaves the list unchanged.
			dba.attrAdapter.GetUspf(key, data);
			
			cmbFuncName.Items.Remove(data.strName);	
			isDataChanging			= false;
		}

		private void ModifyItem()
		{
			isDataChanging	= true;
			isDataChanging	= false;
		}

		#region DBUpdateConnector 멤버

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Registering when the handle is created, and unregistering when it is destroyed, ties
			// the buffer notifications to the window's lifetime.
			NotifyCtrl.connect(this);		// connect...... 
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			NotifyCtrl.disconnect(this);		// disconnect...... 
		}

		private void OnLoadForm(object sender, EventArgs e)
		{
			// The unit type is set before Data2Dlg writes the scale factor value into the unit
			// text box.
			InitCtrls();
			Data2Dlg();
		}

		/// <summary>
		/// 불포화 특성함수 선택 변경
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbFuncName_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(isDataChanging)	return;
			DBAdapter	dba	= DBAdapter.GetDocPoint();
			(dba).isConnectDB();
			// The key is looked up from the selected name. Data2Dlg sets SelectedIndex again, but
			// isDataChanging stops that from re-entering this handler.
			_curKey			= dba.attrAdapter.GetUspfKey(cmbFuncName.SelectedItem.ToString());
			Data2Dlg();
		}

		/// <summary>
		/// 불포화 함수형태 변경
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbFuncType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(isDataChanging)		return;
			// Type 0 shows the PW page with X log on and Y log off. Because isDataChanging is
			// false here, each Checked change that differs runs the option handlers, which copy
			// the flags into the PW page and redraw its charts.
			if(cmbFuncType.SelectedIndex == 0) {
				ShowPWPage();
				_pwPage.Data2Dlg();
				grpGraphOptionW.Visible	= true;
				btnExcel.Visible		= true;
				chkGrpOptPX.Checked		= true;
				chkGrpOptWX.Checked		= true;
				chkGrpOptPY.Checked		= false;
				chkGrpOptWY.Checked		= false;
			}
			else {
				// The PK page's record is reset and given the chosen type before its page is
				// drawn.
				_pkPage._uspfD.Initialize();
				_pkPage._uspfD.nFuncType= cmbFuncType.SelectedIndex;
				ShowPKPage();
				_pkPage.Data2Dlg();
				grpGraphOptionW.Visible	= false;
				btnExcel.Visible		= false;
				// Setting the Y boxes to true and then false makes CheckedChanged fire at least
				// once. The P handler therefore pushes a false Y-log flag to the PK page and calls
				// OnChangeYLog, even when the boxes were already clear. The X boxes are left as
				// they were.
				chkGrpOptPY.Checked		= true;
				chkGrpOptWY.Checked		= true;
				chkGrpOptPY.Checked		= false;
				chkGrpOptWY.Checked		= false;
			}
		}

		/// <summary>
		/// 투수 그래프에서 Log 변경
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkGrpOptP_CheckedChanged(object sender, EventArgs e)
		{
			if(isDataChanging)	return;

			// For PK types one log setting drives both boxes. Mirroring the value into the W box
			// runs the W handler, which sets this box to the value it already has. No further
			// event fires, so the two handlers do not loop.
			if(cmbFuncType.SelectedIndex != 0) {
				if(sender == chkGrpOptPY) {
					chkGrpOptWY.Checked	= chkGrpOptPY.Checked;
					_pkPage._bYLog		= chkGrpOptPY.Checked;
					_pkPage.OnChangeYLog();
				}
				else if(sender == chkGrpOptPX) {
					chkGrpOptWX.Checked	= chkGrpOptPX.Checked;
					_pkPage._bXLog		= chkGrpOptPX.Checked;
					_pkPage.OnChangeXLog();
				}
			}
			else {
				// For type 0 all four flags are copied, but only the P chart is redrawn.
				_pwPage._bWYLog			= chkGrpOptWY.Checked;
				_pwPage._bPYLog			= chkGrpOptPY.Checked;
				_pwPage._bWXLog			= chkGrpOptWX.Checked;
				_pwPage._bPXLog			= chkGrpOptPX.Checked;
				_pwPage.ChartPRedraw();
			}
		}

		/// <summary>
		/// 함수비 그래프에서 Log 변경
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkGrpOptW_CheckedChanged(object sender, EventArgs e)
		{
			if(isDataChanging)	return;

			// For PK types the W boxes only forward their state to the P boxes, whose handler
			// updates the PK page.
			if(cmbFuncType.SelectedIndex != 0) {
				if(sender == chkGrpOptWY) {
					chkGrpOptPY.Checked	= chkGrpOptWY.Checked;
				}
				else if(sender == chkGrpOptWX) {
					chkGrpOptPX.Checked	= chkGrpOptWX.Checked;
				}
			}
			else {
				_pwPage._bWYLog			= chkGrpOptWY.Checked;
				_pwPage._bPYLog			= chkGrpOptPY.Checked;
				_pwPage._bWXLog			= chkGrpOptWX.Checked;
				_pwPage._bPXLog			= chkGrpOptPX.Checked;
				_pwPage.ChartWRedraw();
			}
		}

		/// <summary>
		/// 스케일팩터 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtScaleFactor_TextChanged(object sender, EventArgs e)
		{
			if(isDataChanging)	return;
			// A new scale factor changes both PW charts, so both are redrawn.
			_pwPage._dScaleFactor			= txtScaleFactor.GetValue();
			_pwPage.ChartPRedraw();
			_pwPage.ChartWRedraw();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if(Dlg2Data() == true)
			{
				DBAdapter				dba	= DBAdapter.GetDocPoint();
				(dba).isConnectDB();
				bool			bRet		= false;
				// Records are matched by name. An existing name is overwritten, and an unknown
				// name gets a fresh key from GetUspfNewKey.
				UInt32			key			= dba.attrAdapter.GetUspfKey(_uspfData.strName);
				if(key > 0) {
					bRet					= dba.attrAdapter.ModifyUspf(key, _uspfData);
				}
				else {
					key						= dba.attrAdapter.GetUspfNewKey();
					bRet					= dba.attrAdapter.AddUspf(key, _uspfData);
				}

				// If the database call fails, the dialog stays open with _curKey unchanged.
				if(bRet == false) {
					return;
				}

				// The saved key is kept in _curKey so the caller can read it through CurKey after
				// DialogResult.OK.
				_curKey				= key;
				DialogResult			= DialogResult.OK;
				this.Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel.
			DialogResult		= DialogResult.Cancel;
			this.Close();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			if(Dlg2Data() == true)
			{
				DBAdapter				dba	= DBAdapter.GetDocPoint();
				(dba).isConnectDB();
				// Unlike OK, Apply keeps the dialog open, ignores the database result and does not
				// update _curKey. New records are added through the AddUspf overload that takes no
				// key.
				UInt32			key			= dba.attrAdapter.GetUspfKey(_uspfData.strName);
				if(key > 0) {
					dba.attrAdapter.ModifyUspf(key, _uspfData);
					return;
				}
				dba.attrAdapter.AddUspf(_uspfData);
			}
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			DBAdapter	dba = DBAdapter.GetDocPoint();
            // Help is forwarded only when the database is connected and a main form exists;
            // otherwise the request is dropped.
            if (dba.isConnectDB())
            {
                FormMainBase form = dba.CtrlManager.FormMain;
                if (form != null) form.ExecuteOnlineHelp(sender, hlpevent);
            }
		}
		#endregion

		private void btnExcel_Click(object sender, EventArgs e)
		{
             SaveFileDialog  saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
            saveFileDialog.DefaultExt = "xlsx";
            saveFileDialog.Title = "Save Excel File";
            DialogResult dr = saveFileDialog.ShowDialog();
            // The path stays empty if the file dialog is cancelled, and the export stops.
            string strExcelPath = "";
            if (dr == DialogResult.OK)
            {
                strExcelPath = saveFileDialog.FileName;
            }

             if (strExcelPath.Length == 0)
                return;
          

            // The controls are copied into _uspfData before the page data is read for export.
            if (!Dlg2Data())
                return;

            int nFuncType = cmbFuncType.SelectedIndex;
            // Only type 0 has an export. For other types nothing happens, and the type handler
            // hides this button for them.
            switch(nFuncType)
            {
                //불포화 특성 함수 그래프
                case 0:
                    ExcuteExcelPW(ref strExcelPath);
                    break;
            }
		}

        //불포화 특성 함수 그래프 엑셀 저장
        void ExcuteExcelPW(ref string strExcelPath)
        {
            System.Collections.Generic.List<double> lPData = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> lPFunc = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> lWData = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> lWFunc = new System.Collections.Generic.List<double>();
            // GetCurData fills four lists: the data points and function values for the P curve and
            // for the W curve.
            _pwPage.GetCurData(ref lPData, ref lPFunc, ref lWData, ref lWFunc);

            //Excel 
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook myWorkbook = null;
            Microsoft.Office.Interop.Excel.Worksheet myWorkSheet1 = null;
            Microsoft.Office.Interop.Excel.Worksheet myWorkSheet2 = null;

            try
            {
                // Any existing file at the path is deleted before saving. If the deletion fails, a
                // message is shown and the export stops.
                if (System.IO.File.Exists(strExcelPath))
                    System.IO.File.Delete(strExcelPath);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("File Access Fail!");
                return;
            }

            object optionalValue = System.Reflection.Missing.Value;
            try
            {
                // The workbook starts with a single worksheet, which becomes the P sheet.
                myWorkbook = excelApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                myWorkSheet1 = (Microsoft.Office.Interop.Excel.Worksheet)myWorkbook.Sheets[1];
                // 시트명을 바꾼다
                myWorkSheet1.Name = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_PFUNC_DATA");
                myWorkSheet1.Cells[1, 1] = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_PFUNC_DATA");

                // Row 1 holds the title, so the data starts at row 2. For example, i = 0 writes
                // lPData[0] to A2 and lPFunc[0] to B2. lPFunc must have at least as many items as
                // lPData.
                for (int i = 0; i < lPData.Count; i++)
                {
                    myWorkSheet1.Cells[2 + i, 1] = lPData[i];
                    myWorkSheet1.Cells[2 + i, 2] = lPFunc[i];
                }

                // The W sheet is added after the P sheet and filled the same way.
                myWorkSheet2 = (Microsoft.Office.Interop.Excel.Worksheet)myWorkbook.Sheets.Add(optionalValue, myWorkSheet1, 1, Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
                myWorkSheet2.Name = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_WFUNC_DATA");
                myWorkSheet2.Cells[1, 1] = GTS2D_adp.TM._LS("IDS_CMD_UNSATFUNC_WFUNC_DATA");

                for (int i = 0; i < lWData.Count; i++)
                {
                    myWorkSheet2.Cells[2 + i, 1] = lWData[i];
                    myWorkSheet2.Cells[2 + i, 2] = lWFunc[i];
                }

                // xlWorkbookDefault matches the .xlsx filter chosen in the save dialog.
                myWorkbook.SaveAs(strExcelPath,
                                             Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookDefault,
                                             optionalValue,
                                             optionalValue,
                                             false,
                                             false,
                                             Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                             Microsoft.Office.Interop.Excel.XlSaveConflictResolution.xlLocalSessionChanges,
                                             true,
                                             optionalValue,
                                             optionalValue,
                                             optionalValue);
            }
            catch (Exception ex)
            {
                // Save errors are written to the console and shown to the user.
                Console.WriteLine("엑셀 파일 저장 중 오류 발생: " + ex.Message);
                System.Windows.Forms.MessageBox.Show("Excel File Save Fail!\n" + ex.Message);
            }
            finally
            {
                // The workbook is closed without saving again and Excel is quit, whether SaveAs
                // succeeded or not. The COM references are then released.
                myWorkbook.Close(false, Type.Missing, false);
                excelApp.Quit();

                ReleaseObject(myWorkSheet1);
                ReleaseObject(myWorkSheet2);
                ReleaseObject(myWorkbook);
                ReleaseObject(excelApp);
            }
        }

        private void ReleaseObject(object obj)
        {
            try
            {
                // ReleaseComObject lowers the runtime callable wrapper's reference count. The
                // finally block forces a garbage collection after each release, even when the
                // release throws.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                Console.WriteLine("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                System.GC.Collect();
            }
        }

    }

}
