/*
 * Edits one earthquake load record per load set and keeps a list of the existing records in step
 * with the model database. On load, OnLoadForm runs InitCtrls, InitList and Data2Dlg in that
 * order. Selecting a row sets SelKey and reloads the fields through Data2Dlg, and Dlg2Data copies
 * the fields back into _data before an add or modify request. The add, modify and delete buttons
 * only send requests to the load adapter. The list changes later, when notifyUpdate gets the
 * after-buffer notification and UpdateBuffer replays the buffer into InsertItem, DeleteItem and
 * ModifyItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Dialog for earthquake loads, one per load set. Each list row shows the load set name and
    /// holds the record key as decimal text in SubItems[1], which every handler parses back.
    /// </summary>
    public class SeismicJapanLoad : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Record passed to every GetSeismL call in the class, so the editor fields (Data2Dlg,
        /// Dlg2Data) and the list refresh methods all work on this one instance.
        /// </summary>
        private gdbAdapter.T_SEISML_CS _data = new gdbAdapter.T_SEISML_CS();
        /// <summary>
        /// Record used only to read the load set name that is shown in list rows and searched for
        /// when the form loads.
        /// </summary>
        private gdbAdapter.T_LSET_CS _dataLset = new gdbAdapter.T_LSET_CS();

        /// <summary>
        /// Key of the record shown in the fields. Zero means no record, and Data2Dlg sets it back
        /// to 0 when the lookup fails.
        /// </summary>
        private uint _selKey;
        /// <summary>
        /// True only while DeleteItem clears the selection.
        /// </summary>
        private bool _isListChanging;
        /// <summary>
        /// Setting this before the form loads chooses the record that OnLoadForm shows and selects.
        /// </summary>
        public uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }
        public SeismicJapanLoad()
        {
            // In the designer host the database is not available, so construction stops early.
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName == "devenv")
                return;

            InitializeComponent();
            ApplyLanguage();
        }
        ~SeismicJapanLoad()
        {
        }
        /// <summary>
        /// Replaces the designer texts with strings looked up by id. It writes to controls, so the
        /// constructor calls it only after InitializeComponent has created them.
        /// </summary>
        protected override void ApplyLanguage()
        {
            //common
            columnName.Text = TM._LS("IDS_NAME");
            grpLoadSet.Text = TM._LS("IDS_LOAD_SET");
            grpEarthQ.Text = TM._LS("IDS_EARTHQ_FUNC");
            lblStartTime.Text = TM._LS("IDS_START_TIME");
            lblEndTime.Text = TM._LS("IDS_END_TIME");
            // The seconds labels get fixed text and are not looked up.
            lblStartTimeSec.Text = "sec";
            lblEndTimeSec.Text = "sec";
            chkSetAnalTime.Text = TM._LS("IDS_SET_ANALTIME");
            grpSetYieldProgress.Text = TM._LS("IDS_SET_YIELDPROGRESS");
            lblStartCal.Text = TM._LS("IDS_SEISML_STARTCAL");
            lblIntervalCal.Text = TM._LS("IDS_SEISML_INTERVALCAL");
            lblYieldProgress.Text = TM._LS("IDS_SEISML_YIELDPROGRESS");
            rdoAuto.Text = TM._LS("IDS_SEISML_AUTO");
            rdoManual.Text = TM._LS("IDS_SEISML_MANUAL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnAdd.Text = TM._LS("IDS_ADD");

            //title
            Text = TM._LS("IDS_SWX_SEISMIC_JAPAN_LOAD");
        }
        /// <summary>
        /// Must run before Data2Dlg, which selects combo entries by key and writes values into
        /// these edit boxes.
        /// </summary>
        public override void InitCtrls()
        {
            cmbLoadSet.Initialize();
            cmbEarthQ.Initialize();
            edtStartTime.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtEndTime.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            // 계산 시작치
            edtStartCal.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            // 계산 간격
            edtIntervalCal.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            // 항복 진도
            edtYieldProgress.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
        }
        public override void Data2Dlg()
        {
            // The adapter that every database call in the class goes through.
            DBAdapter _Doc = DBAdapter.GetDocPoint();
            _Doc.isConnectDB();

            // A key the database cannot find falls back to 0, and the fields then show the
            // defaults from Initialize.
            if (SelKey > 0 && !(_Doc.loadAdapter.GetSeismL(SelKey, _data)))
                SelKey = 0;
            // With SelKey 0, whether given or set by a failed lookup, _data returns to its
            // defaults and the fields show a blank record.
            if (SelKey < 1)
                _data.Initialize();

            // 지진파 선택
            if (cmbEarthQ.Items.Count > 0 && _data.EarthQK > 0)
                cmbEarthQ.SetCurrentSelByKey(_data.EarthQK);
            else if (cmbEarthQ.Items.Count > 0)
                cmbEarthQ.SelectedIndex = 0;

            // 하중세트 콤보 선택
            cmbLoadSet.SetCurrentSelByKey(SelKey);

            // 해석시간 설정 체크박스
            chkSetAnalTime.Checked = _data.bSetAnalTime;

            // 시작 시간 edit box
            edtStartTime.SetValue(_data.dStartTime);

            // 끝 시간 edit box
            edtEndTime.SetValue(_data.dEndTime);

            // 자동/일정 라디오 버튼
            if (_data.nSettingYield == 0) rdoAuto.Checked = true;
            else if (_data.nSettingYield == 1) rdoManual.Checked = true;

            // 계산 시작치
            edtStartCal.SetValue(_data.dStartCal);
            // 계산 간격
            edtIntervalCal.SetValue(_data.dIntervalCal);
            // 항복 진도
            edtYieldProgress.SetValue(_data.dYieldProgress);

            // 자동/일정 라디오 버튼
            edtStartCal.Enabled = edtIntervalCal.Enabled = rdoAuto.Checked;
            // Data2Dlg must set these enable states itself. Setting Checked in code does not raise
            // the radio buttons' Click event, which is what drives OnChangeYieldType. If
            // nSettingYield is neither 0 nor 1, the radio buttons keep their previous state.
            edtYieldProgress.Enabled = rdoManual.Checked;

            // 해석시간 설정 체크박스
            OnChangedChkSetAnalTime();
        }
        /// <summary>
        /// Returns false only when the load set text is empty. On true, every editable field has
        /// been copied into _data. The record key is not set here; the load set name is passed to
        /// the adapter separately.
        /// </summary>
        public override bool Dlg2Data()
        {
            // The load set name is passed to Add and Modify, so an empty name is refused before
            // any field is copied.
            if (cmbLoadSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_LSET"), DBAdapter.GetProductName());
                return false;
            }

            // Key of the earthquake function selected in the combo.
            _data.EarthQK = cmbEarthQ.GetCurSelKey();
            _data.bSetAnalTime = chkSetAnalTime.Checked;
            _data.dStartTime = edtStartTime.GetValue();
            _data.dEndTime = edtEndTime.GetValue();
            // Stored as 0 for automatic and 1 for fixed, the same codes Data2Dlg reads.
            _data.nSettingYield = (rdoAuto.Checked == true ? 0 : 1);
            _data.dStartCal = edtStartCal.GetValue();
            _data.dIntervalCal = edtIntervalCal.GetValue();
            _data.dYieldProgress = edtYieldProgress.GetValue();
            return true;
        }
        /// <summary>
        /// Callback received through NotifyCtrl while the window handle exists. Only lHint is read;
        /// the other arguments are ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the after-buffer notification carries a complete UpdateCommand/UpdateKey buffer
            // to replay.
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }
        /// <summary>
        /// Replays the database change buffer into the list so it matches the model after any add,
        /// delete or modify, including changes made outside this dialog.
        /// </summary>
        private void UpdateBuffer()
        {
            // Nothing is replayed without a document or with an empty buffer.
            DBAdapter _Doc = DBAdapter.GetDocPoint();
            if (_Doc == null)
                return;

            if (_Doc.NCurrentBufferSize < 1)
                return;

            // oldSeismLKey is declared outside the loop so that a key remembered from one entry is
            // still there for the next one.
            uint key = 0, oldSeismLKey = 0;
            // Entries are applied in buffer order, because the MFD/MFS pair relies on the MFD
            // entry coming first.
            for (int i = 0; i < _Doc.NCurrentBufferSize; ++i)
            {
                // Commands other than the four SEISML codes are skipped.
                int command = _Doc.UpdateCommand[i];
                key = (uint)_Doc.UpdateKey[i];

                if (command == gdbAdapter.D_CMD.SEISML_ADD)
                {
                    InsertItem(key);
                }
                else if (command == gdbAdapter.D_CMD.SEISML_DEL)
                {
                    DeleteItem(key);
                }
                else if (command == gdbAdapter.D_CMD.SEISML_MFS)
                {
                    // Reached on the entry after an SEISML_MFD entry. This entry's key is passed
                    // first and the key remembered from the MFD entry second; the memory is then
                    // reset to 0 so a later MFS does not reuse it.
                    ModifyItem(key, oldSeismLKey);

                    oldSeismLKey = 0;
                }
                else if (command == gdbAdapter.D_CMD.SEISML_MFD)
                {
                    // The key is only remembered here; the list row changes when the matching
                    // SEISML_MFS entry follows.
                    oldSeismLKey = key;
                }
            }
        }
        /// <summary>
        /// Appends one row per key returned by GetSeismLKeyList and does not clear the list first,
        /// so it is meant to run once. The same key is used for the earthquake record and for the
        /// load set whose name labels the row.
        /// </summary>
        private void InitList()
        {
            DBAdapter _Doc = DBAdapter.GetDocPoint();
            _Doc.isConnectDB();

            UInt32[] keyList = null;
            int keyCnt = _Doc.loadAdapter.GetSeismLKeyList(out keyList);
            if (keyCnt > 0)
            {
                ListViewItem item = new ListViewItem();
                foreach (UInt32 key in keyList)
                {
                    // _data is reset each time because it is shared with the editor fields and may
                    // still hold the previous record.
                    _data.Initialize();
                    _Doc.loadAdapter.GetSeismL(key, _data);
                    _Doc.loadAdapter.GetLset(key, _dataLset);

                    item = new ListViewItem();
                    item.Text = _dataLset.strName;
                    // The key is stored as decimal text. DeleteItem, ModifyItem, OnClickBtnDelete
                    // and OnSelchangeLstSeismL read it back with UInt32.TryParse.
                    item.SubItems.Add(key.ToString());
                    lstSeismL.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Adds a row only when the database is connected and both the earthquake record and the
        /// load set are found. Otherwise the buffer entry is dropped without a message.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter _Doc = DBAdapter.GetDocPoint();
            if (!_Doc.isConnectDB())
                return;
            if (!_Doc.loadAdapter.GetSeismL(key, _data))
                return;
            if (!_Doc.loadAdapter.GetLset(key, _dataLset))
                return;

            ListViewItem item = new ListViewItem();
            item.Text = _dataLset.strName;
            item.SubItems.Add(key.ToString());
            lstSeismL.Items.Add(item);

            // Scrolls to the new row, which is always appended at the end.
            lstSeismL.EnsureVisible(lstSeismL.Items[lstSeismL.Items.Count - 1].Index);
        }
        /// <summary>
        /// Removes every row whose stored key equals key, which can be more than one, and then
        /// moves the selection. Rows whose key text cannot be parsed never match.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int selItemCnt = lstSeismL.Items.Count;
            // An empty list has nothing to remove or select.
            if (selItemCnt < 1) return;

            List<int> itemList = new List<int>();
            uint itemKey = 0;
            for (int i = 0; i < lstSeismL.Items.Count; i++)
            {
                if (UInt32.TryParse(lstSeismL.Items[i].SubItems[1].Text, out itemKey) &&
                    key == itemKey)
                {
                    itemList.Add(i);
                }
            }

            itemList.Sort();
            // Rows are removed from the highest index down so that lower indices stay valid. With
            // rows {1, 3}, removing 3 first leaves row 1 in place.
            for (int i = itemList.Count - 1; i >= 0; --i)
            {
                lstSeismL.Items.RemoveAt(itemList[i]);
            }
            // Repaints the list before the selection changes.
            lstSeismL.Update();

            // The flag makes OnSelchangeLstSeismL ignore the events raised by clearing the
            // selection, so the editor fields are not reloaded part way through.
            _isListChanging = true;
            foreach (ListViewItem item in lstSeismL.Items)
            {
                item.Selected = false;
            }
            _isListChanging = false;

            // Selects the row that moved into the first removed slot, or the last row if that slot
            // is past the end. With 5 rows, removing index 1 selects index 1, and removing index 4
            // selects index 3.
            int selItemIdx = -1;
            // If no row matched, or the list is now empty, selItemIdx stays -1 and nothing is
            // selected.
            if (itemList.Count > 0 && lstSeismL.Items.Count > 0)
            {
                if (itemList[0] < lstSeismL.Items.Count - 1)
                {
                    selItemIdx = itemList[0];
                }
                else
                {
                    selItemIdx = lstSeismL.Items.Count - 1;
                }
            }

            if (selItemIdx >= 0)
            {
                // The flag is already cleared here, so this selection raises OnSelchangeLstSeismL
                // and loads the new row into the fields.
                lstSeismL.Items[selItemIdx].Selected = true;
                lstSeismL.EnsureVisible(selItemIdx);
            }
        }
        /// <summary>
        /// Rewrites, in place, each row whose stored key equals oldKey, using data read with
        /// newKey. As UpdateBuffer calls it, an MFD entry with key 5 followed by an MFS entry with
        /// key 7 gives ModifyItem(7, 5). Rows holding 7 then take the name of load set 5 and the
        /// stored key 5.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter _Doc = DBAdapter.GetDocPoint();
            if (!_Doc.isConnectDB())
                return;

            uint itemKey = 0;
            for (int i = 0; i < lstSeismL.Items.Count; i++)
            {
                if (UInt32.TryParse(lstSeismL.Items[i].SubItems[1].Text, out itemKey) &&
                    oldKey == itemKey)
                {
                    // The row keeps its old text when either lookup fails.
                    if (_Doc.loadAdapter.GetSeismL(newKey, _data) &&
                        _Doc.loadAdapter.GetLset(newKey, _dataLset))
                    {
                        lstSeismL.Items[i].Text = _dataLset.strName;
                        lstSeismL.Items[i].SubItems[1].Text = newKey.ToString();
                        lstSeismL.EnsureVisible(i);
                    }
                }
            }
            // Repaints once, after all matching rows are rewritten.
            lstSeismL.Update();
        }
        /// <summary>
        /// The start and end time controls are usable only while the analysis time window is
        /// switched on.
        /// </summary>
        private void OnChangedChkSetAnalTime()
        {
            // Only the enabled state changes. The time values remain in the edit boxes and
            // Dlg2Data still reads them when the box is unchecked.
            lblStartTime.Enabled = chkSetAnalTime.Checked;
            edtStartTime.Enabled = chkSetAnalTime.Checked;
            lblStartTimeSec.Enabled = chkSetAnalTime.Checked;
            lblEndTime.Enabled = chkSetAnalTime.Checked;
            edtEndTime.Enabled = chkSetAnalTime.Checked;
            lblEndTimeSec.Enabled = chkSetAnalTime.Checked;
        }
        /// <summary>
        /// Subscribes to change notifications only while a window handle exists; OnHandleDestroyed
        /// removes it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Subscribes after the base handler has run, so notifications arrive only while a
            // handle exists.
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Pairs with connect in OnHandleCreated, so the form stops receiving buffer replays
            // once its window is gone.
            NotifyCtrl.disconnect(this);
        }
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Same designer guard as the constructor. Controls are set up first, then the list,
            // then the fields, because Data2Dlg selects items in combos that InitCtrls fills.
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName == "devenv")
                return;

            InitCtrls();
            InitList();
            Data2Dlg();

            // Reads _selKey after Data2Dlg, so a key that Data2Dlg reset to 0 because the lookup
            // failed selects no row.
            if (_selKey > 0)
            {
                DBAdapter _Doc = DBAdapter.GetDocPoint();
                if (!_Doc.isConnectDB())
                    return;

                _dataLset.Initialize();
                _Doc.loadAdapter.GetLset(_selKey, _dataLset);

                // Finds the row by its displayed load set name, not by key.
                ListViewRows.SelectByText(lstSeismL, _dataLset.strName);
            }
        }

        /// <summary>
        /// Nothing is sent when Dlg2Data refuses an empty load set. The combo text names the load
        /// set that the record is added to.
        /// </summary>
        private void OnClickBtnAdd(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;

            DBAdapter _Doc = DBAdapter.GetDocPoint();
            _Doc.isConnectDB();
            // The list is not updated here; the SEISML_ADD entry in the update buffer adds the
            // row.
            _Doc.loadAdapter.AddSeismL(cmbLoadSet.Text, _data);
        }
        /// <summary>
        /// A selected row is required, but the record to change is named by the load set combo
        /// text, not by the selected row's key.
        /// </summary>
        private void OnClickBtnModify(object sender, EventArgs e)
        {
            if (lstSeismL.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!Dlg2Data())
                return;

            DBAdapter _Doc = DBAdapter.GetDocPoint();
            _Doc.isConnectDB();
            // The list row is refreshed through the SEISML_MFD/MFS update entries, not here.
            _Doc.loadAdapter.ModifySeismL(cmbLoadSet.Text, _data);
        }
        /// <summary>
        /// The list is built with MultiSelect off, so at most one key is collected. The request is
        /// sent even when no key passes the filter.
        /// </summary>
        private void OnClickBtnDelete(object sender, EventArgs e)
        {
            if (lstSeismL.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter _Doc = DBAdapter.GetDocPoint();
            _Doc.isConnectDB();

            uint seismlKey;
            List<UInt32> keyList = new List<uint>();

            foreach (ListViewItem item in lstSeismL.SelectedItems)
            {
                // Rows with an unreadable key or key 0 are left out of the delete request.
                if (UInt32.TryParse(item.SubItems[1].Text, out seismlKey) &&
                    seismlKey >= 1)
                {
                    keyList.Add(seismlKey);
                }
            }
            // Rows disappear through the SEISML_DEL update entries, not here.
            _Doc.loadAdapter.DelSeismL(keyList.ToArray());
        }
        private void OnClickBtnClose(object sender, EventArgs e)
        {
            Close();
        }

        //자동/일정 라디오 버튼
        private void OnChangeYieldType(object sender, EventArgs e)
        {
            // Runs on a click on either radio button. The start and interval values are editable
            // only in automatic mode, and the yield value only in fixed mode.
            edtStartCal.Enabled = edtIntervalCal.Enabled = rdoAuto.Checked;
            edtYieldProgress.Enabled = rdoManual.Checked;
        }
        private void OnSelchangeLstSeismL(object sender, EventArgs e)
        {
            // Set while DeleteItem clears the selection.
            if (_isListChanging)
                return;

            // SelectedIndexChanged also fires when a row is deselected; in that case the fields
            // keep showing the last record.
            if (lstSeismL.SelectedItems.Count == 0)
                return;

            DBAdapter _Doc = DBAdapter.GetDocPoint();
            _Doc.isConnectDB();

            uint selKey = 0;
            if (!UInt32.TryParse(lstSeismL.SelectedItems[0].SubItems[1].Text, out selKey))
                return;

            // Setting SelKey before Data2Dlg makes the fields show the chosen record.
            SelKey = selKey;

            Data2Dlg();
        }
        /// <summary>
        /// Opens the load set dialog modally. It is disposed by hand because a form shown with
        /// ShowDialog is not disposed when it closes.
        /// </summary>
        private void OnClickBtnLset(object sender, EventArgs e)
        {
            LoadSet dlg = new LoadSet();
            dlg.SetInitPos(MLib.MFormBaseInitPos.左下基準, 0, 0, false);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
        /// <summary>
        /// Same modal pattern for the earthquake function dialog.
        /// </summary>
        private void OnClickBtnEarthQ(object sender, EventArgs e)
        {
            EarthQFunctionForm dlg = new EarthQFunctionForm();
            dlg.SetInitPos(MLib.MFormBaseInitPos.左下基準, 0, 0, false);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
        /// <summary>
        /// The check box is wired to Click, which fires only on user clicks. For that reason
        /// Data2Dlg calls OnChangedChkSetAnalTime directly after setting Checked.
        /// </summary>
        private void OnClickedChkSetAnalTime(object sender, EventArgs e)
        {
            OnChangedChkSetAnalTime();
        }
        /// <summary>
        /// Help is forwarded to the main form only while the database is connected and a main form
        /// exists. Otherwise the request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter _Doc = DBAdapter.GetDocPoint();
            if (_Doc.isConnectDB())
            {
                FormMainBase formMain = _Doc.CtrlManager.FormMain;
                if (formMain != null)
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components holds the combo boxes and unit edit boxes that InitializeComponent
            // created with it as their container, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Init UI Elements

        private IContainer components;
        private System.Windows.Forms.ListView lstSeismL;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.Button btnLoadSet;
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private EarthQComboBox cmbEarthQ;
        private System.Windows.Forms.GroupBox grpLoadSet;
        private System.Windows.Forms.GroupBox grpEarthQ;
        private System.Windows.Forms.Button btnEarthQ;
        private System.Windows.Forms.GroupBox grpSetAnalTime;
        private System.Windows.Forms.Label lblEndTimeSec;
        private System.Windows.Forms.Label lblEndTime;
        private UnitText edtEndTime;
        private System.Windows.Forms.Label lblStartTime;
        private UnitText edtStartTime;
        private System.Windows.Forms.CheckBox chkSetAnalTime;
        private System.Windows.Forms.Label lblStartTimeSec;
        private System.Windows.Forms.GroupBox grpSetYieldProgress;
        private System.Windows.Forms.Label lblIntervalCal;
        private UnitText edtIntervalCal;
        private System.Windows.Forms.Label lblStartCal;
        private UnitText edtYieldProgress;
        private UnitText edtStartCal;
        private System.Windows.Forms.RadioButton rdoManual;
        private System.Windows.Forms.RadioButton rdoAuto;
        private System.Windows.Forms.Label lblYieldProgress;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Builds the layout and wires the list SelectedIndexChanged, the radio and check box Click
        /// events, the buttons, Load and HelpRequested. The texts set here are replaced by
        /// ApplyLanguage. The list allows only one selected row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstSeismL = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.grpLoadSet = new System.Windows.Forms.GroupBox();
            this.grpEarthQ = new System.Windows.Forms.GroupBox();
            this.btnEarthQ = new System.Windows.Forms.Button();
            this.grpSetAnalTime = new System.Windows.Forms.GroupBox();
            this.lblStartTimeSec = new System.Windows.Forms.Label();
            this.lblEndTimeSec = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.chkSetAnalTime = new System.Windows.Forms.CheckBox();
            this.grpSetYieldProgress = new System.Windows.Forms.GroupBox();
            this.lblYieldProgress = new System.Windows.Forms.Label();
            this.lblIntervalCal = new System.Windows.Forms.Label();
            this.lblStartCal = new System.Windows.Forms.Label();
            this.rdoManual = new System.Windows.Forms.RadioButton();
            this.rdoAuto = new System.Windows.Forms.RadioButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbEarthQ = new GTS2D_adp.EarthQComboBox(this.components);
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.edtEndTime = new GTS2D_adp.UnitText(this.components);
            this.edtStartTime = new GTS2D_adp.UnitText(this.components);
            this.edtIntervalCal = new GTS2D_adp.UnitText(this.components);
            this.edtYieldProgress = new GTS2D_adp.UnitText(this.components);
            this.edtStartCal = new GTS2D_adp.UnitText(this.components);
            this.grpLoadSet.SuspendLayout();
            this.grpEarthQ.SuspendLayout();
            this.grpSetAnalTime.SuspendLayout();
            this.grpSetYieldProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstSeismL
            // 
            this.lstSeismL.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName});
            this.lstSeismL.FullRowSelect = true;
            this.lstSeismL.GridLines = true;
            this.lstSeismL.HideSelection = false;
            this.lstSeismL.Location = new System.Drawing.Point(12, 12);
            this.lstSeismL.MultiSelect = false;
            this.lstSeismL.Name = "lstSeismL";
            this.lstSeismL.ShowItemToolTips = true;
            this.lstSeismL.Size = new System.Drawing.Size(178, 311);
            this.lstSeismL.TabIndex = 1;
            this.lstSeismL.UseCompatibleStateImageBehavior = false;
            this.lstSeismL.View = System.Windows.Forms.View.Details;
            this.lstSeismL.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeLstSeismL);
            // 
            // columnName
            // 
            this.columnName.Text = "이름";
            this.columnName.Width = 150;
            // 
            // btnLoadSet
            // 
            this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(234, 19);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 2;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.OnClickBtnLset);
            // 
            // cmbLoadSet
            // 
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.IsMeasuring = true;
            this.cmbLoadSet.ItemHeight = 12;
            this.cmbLoadSet.Location = new System.Drawing.Point(6, 20);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbLoadSet.Size = new System.Drawing.Size(223, 18);
            this.cmbLoadSet.TabIndex = 21;
            this.cmbLoadSet.ValueMember = "Key";
            // 
            // grpLoadSet
            // 
            this.grpLoadSet.Controls.Add(this.btnLoadSet);
            this.grpLoadSet.Controls.Add(this.cmbLoadSet);
            this.grpLoadSet.Location = new System.Drawing.Point(196, 12);
            this.grpLoadSet.Name = "grpLoadSet";
            this.grpLoadSet.Size = new System.Drawing.Size(267, 49);
            this.grpLoadSet.TabIndex = 6;
            this.grpLoadSet.TabStop = false;
            this.grpLoadSet.Text = "하중세트";
            // 
            // grpEarthQ
            // 
            this.grpEarthQ.Controls.Add(this.btnEarthQ);
            this.grpEarthQ.Controls.Add(this.cmbEarthQ);
            this.grpEarthQ.Location = new System.Drawing.Point(196, 67);
            this.grpEarthQ.Name = "grpEarthQ";
            this.grpEarthQ.Size = new System.Drawing.Size(267, 49);
            this.grpEarthQ.TabIndex = 3;
            this.grpEarthQ.TabStop = false;
            this.grpEarthQ.Text = "입력지진동 함수";
            // 
            // btnEarthQ
            // 
            this.btnEarthQ.Location = new System.Drawing.Point(234, 19);
            this.btnEarthQ.Name = "btnEarthQ";
            this.btnEarthQ.Size = new System.Drawing.Size(26, 23);
            this.btnEarthQ.TabIndex = 4;
            this.btnEarthQ.Text = "...";
            this.btnEarthQ.UseVisualStyleBackColor = true;
            this.btnEarthQ.Click += new System.EventHandler(this.OnClickBtnEarthQ);
            // 
            // cmbEarthQ
            // 
            this.cmbEarthQ.DisplayMember = "strValue";
            this.cmbEarthQ.DropDownHeight = 200;
            this.cmbEarthQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEarthQ.FormattingEnabled = true;
            this.cmbEarthQ.IntegralHeight = false;
            this.cmbEarthQ.IsMeasuring = true;
            this.cmbEarthQ.ItemHeight = 12;
            this.cmbEarthQ.Location = new System.Drawing.Point(6, 19);
            this.cmbEarthQ.Name = "cmbEarthQ";
            this.cmbEarthQ.Size = new System.Drawing.Size(223, 18);
            this.cmbEarthQ.TabIndex = 27;
            this.cmbEarthQ.ValueMember = "Key";
            // 
            // grpSetAnalTime
            // 
            this.grpSetAnalTime.Controls.Add(this.lblStartTimeSec);
            this.grpSetAnalTime.Controls.Add(this.lblEndTimeSec);
            this.grpSetAnalTime.Controls.Add(this.lblEndTime);
            this.grpSetAnalTime.Controls.Add(this.lblStartTime);
            this.grpSetAnalTime.Controls.Add(this.chkSetAnalTime);
            this.grpSetAnalTime.Controls.Add(this.edtEndTime);
            this.grpSetAnalTime.Controls.Add(this.edtStartTime);
            this.grpSetAnalTime.Location = new System.Drawing.Point(196, 122);
            this.grpSetAnalTime.Name = "grpSetAnalTime";
            this.grpSetAnalTime.Size = new System.Drawing.Size(267, 84);
            this.grpSetAnalTime.TabIndex = 5;
            this.grpSetAnalTime.TabStop = false;
            // 
            // lblStartTimeSec
            // 
            this.lblStartTimeSec.AutoSize = true;
            this.lblStartTimeSec.Location = new System.Drawing.Point(232, 25);
            this.lblStartTimeSec.Name = "lblStartTimeSec";
            this.lblStartTimeSec.Size = new System.Drawing.Size(26, 12);
            this.lblStartTimeSec.TabIndex = 6;
            this.lblStartTimeSec.Text = "sec";
            // 
            // lblEndTimeSec
            // 
            this.lblEndTimeSec.AutoSize = true;
            this.lblEndTimeSec.Location = new System.Drawing.Point(232, 55);
            this.lblEndTimeSec.Name = "lblEndTimeSec";
            this.lblEndTimeSec.Size = new System.Drawing.Size(26, 12);
            this.lblEndTimeSec.TabIndex = 7;
            this.lblEndTimeSec.Text = "sec";
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(10, 55);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(45, 12);
            this.lblEndTime.TabIndex = 8;
            this.lblEndTime.Text = "끝 시간";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(10, 25);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(57, 12);
            this.lblStartTime.TabIndex = 9;
            this.lblStartTime.Text = "시작 시간";
            // 
            // chkSetAnalTime
            // 
            this.chkSetAnalTime.AutoSize = true;
            this.chkSetAnalTime.Location = new System.Drawing.Point(10, 0);
            this.chkSetAnalTime.Name = "chkSetAnalTime";
            this.chkSetAnalTime.Size = new System.Drawing.Size(100, 16);
            this.chkSetAnalTime.TabIndex = 10;
            this.chkSetAnalTime.Text = "해석시간 설정";
            this.chkSetAnalTime.UseVisualStyleBackColor = true;
            this.chkSetAnalTime.Click += new System.EventHandler(this.OnClickedChkSetAnalTime);
            // 
            // grpSetYieldProgress
            // 
            this.grpSetYieldProgress.Controls.Add(this.lblYieldProgress);
            this.grpSetYieldProgress.Controls.Add(this.lblIntervalCal);
            this.grpSetYieldProgress.Controls.Add(this.lblStartCal);
            this.grpSetYieldProgress.Controls.Add(this.rdoManual);
            this.grpSetYieldProgress.Controls.Add(this.rdoAuto);
            this.grpSetYieldProgress.Controls.Add(this.edtIntervalCal);
            this.grpSetYieldProgress.Controls.Add(this.edtYieldProgress);
            this.grpSetYieldProgress.Controls.Add(this.edtStartCal);
            this.grpSetYieldProgress.Location = new System.Drawing.Point(196, 212);
            this.grpSetYieldProgress.Name = "grpSetYieldProgress";
            this.grpSetYieldProgress.Size = new System.Drawing.Size(267, 111);
            this.grpSetYieldProgress.TabIndex = 11;
            this.grpSetYieldProgress.TabStop = false;
            this.grpSetYieldProgress.Text = "항복 진도설정";
            // 
            // lblYieldProgress
            // 
            this.lblYieldProgress.AutoSize = true;
            this.lblYieldProgress.Location = new System.Drawing.Point(101, 80);
            this.lblYieldProgress.Name = "lblYieldProgress";
            this.lblYieldProgress.Size = new System.Drawing.Size(57, 12);
            this.lblYieldProgress.TabIndex = 12;
            this.lblYieldProgress.Text = "항복 진도";
            // 
            // lblIntervalCal
            // 
            this.lblIntervalCal.AutoSize = true;
            this.lblIntervalCal.Location = new System.Drawing.Point(101, 50);
            this.lblIntervalCal.Name = "lblIntervalCal";
            this.lblIntervalCal.Size = new System.Drawing.Size(57, 12);
            this.lblIntervalCal.TabIndex = 13;
            this.lblIntervalCal.Text = "계산 간격";
            // 
            // lblStartCal
            // 
            this.lblStartCal.AutoSize = true;
            this.lblStartCal.Location = new System.Drawing.Point(101, 23);
            this.lblStartCal.Name = "lblStartCal";
            this.lblStartCal.Size = new System.Drawing.Size(69, 12);
            this.lblStartCal.TabIndex = 14;
            this.lblStartCal.Text = "계산 시작치";
            // 
            // rdoManual
            // 
            this.rdoManual.AutoSize = true;
            this.rdoManual.Location = new System.Drawing.Point(12, 78);
            this.rdoManual.Name = "rdoManual";
            this.rdoManual.Size = new System.Drawing.Size(47, 16);
            this.rdoManual.TabIndex = 15;
            this.rdoManual.Text = "일정";
            this.rdoManual.UseVisualStyleBackColor = true;
            this.rdoManual.Click += new System.EventHandler(this.OnChangeYieldType);
            // 
            // rdoAuto
            // 
            this.rdoAuto.AutoSize = true;
            this.rdoAuto.Checked = true;
            this.rdoAuto.Location = new System.Drawing.Point(12, 21);
            this.rdoAuto.Name = "rdoAuto";
            this.rdoAuto.Size = new System.Drawing.Size(47, 16);
            this.rdoAuto.TabIndex = 16;
            this.rdoAuto.TabStop = true;
            this.rdoAuto.Text = "자동";
            this.rdoAuto.UseVisualStyleBackColor = true;
            this.rdoAuto.Click += new System.EventHandler(this.OnChangeYieldType);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(145, 330);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickBtnAdd);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(226, 330);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 18;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickBtnModify);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(307, 330);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickBtnDelete);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(388, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickBtnClose);
            // 
            // edtEndTime
            // 
            this.edtEndTime.Location = new System.Drawing.Point(94, 50);
            this.edtEndTime.Name = "edtEndTime";
            this.edtEndTime.Size = new System.Drawing.Size(135, 21);
            this.edtEndTime.TabIndex = 22;
            this.edtEndTime.Text = "0";
            this.edtEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtEndTime.TransValue = false;
            this.edtEndTime.UnitType = 0;
            this.edtEndTime.UnitValue = 1;
            this.edtEndTime.valueTypeDouble = true;
            // 
            // edtStartTime
            // 
            this.edtStartTime.Location = new System.Drawing.Point(94, 22);
            this.edtStartTime.Name = "edtStartTime";
            this.edtStartTime.Size = new System.Drawing.Size(135, 21);
            this.edtStartTime.TabIndex = 23;
            this.edtStartTime.Text = "1";
            this.edtStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtStartTime.TransValue = false;
            this.edtStartTime.UnitType = 0;
            this.edtStartTime.UnitValue = 1;
            this.edtStartTime.valueTypeDouble = true;
            // 
            // edtIntervalCal
            // 
            this.edtIntervalCal.Location = new System.Drawing.Point(179, 47);
            this.edtIntervalCal.Name = "edtIntervalCal";
            this.edtIntervalCal.Size = new System.Drawing.Size(79, 21);
            this.edtIntervalCal.TabIndex = 24;
            this.edtIntervalCal.Text = "1.0";
            this.edtIntervalCal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtIntervalCal.TransValue = true;
            this.edtIntervalCal.UnitType = 0;
            this.edtIntervalCal.UnitValue = 1;
            this.edtIntervalCal.valueTypeDouble = true;
            // 
            // edtYieldProgress
            // 
            this.edtYieldProgress.Location = new System.Drawing.Point(179, 77);
            this.edtYieldProgress.Name = "edtYieldProgress";
            this.edtYieldProgress.Size = new System.Drawing.Size(79, 21);
            this.edtYieldProgress.TabIndex = 25;
            this.edtYieldProgress.Text = "1.0";
            this.edtYieldProgress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtYieldProgress.TransValue = true;
            this.edtYieldProgress.UnitType = 0;
            this.edtYieldProgress.UnitValue = 1;
            this.edtYieldProgress.valueTypeDouble = true;
            // 
            // edtStartCal
            // 
            this.edtStartCal.Location = new System.Drawing.Point(179, 20);
            this.edtStartCal.Name = "edtStartCal";
            this.edtStartCal.Size = new System.Drawing.Size(79, 21);
            this.edtStartCal.TabIndex = 26;
            this.edtStartCal.Text = "1.0";
            this.edtStartCal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtStartCal.TransValue = true;
            this.edtStartCal.UnitType = 0;
            this.edtStartCal.UnitValue = 1;
            this.edtStartCal.valueTypeDouble = true;
            // 
            // SeismicJapanLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 361);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstSeismL);
            this.Controls.Add(this.grpSetYieldProgress);
            this.Controls.Add(this.grpSetAnalTime);
            this.Controls.Add(this.grpEarthQ);
            this.Controls.Add(this.grpLoadSet);
            this.Name = "SeismicJapanLoad";
            this.Text = "지진하중";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpLoadSet.ResumeLayout(false);
            this.grpLoadSet.PerformLayout();
            this.grpEarthQ.ResumeLayout(false);
            this.grpEarthQ.PerformLayout();
            this.grpSetAnalTime.ResumeLayout(false);
            this.grpSetAnalTime.PerformLayout();
            this.grpSetYieldProgress.ResumeLayout(false);
            this.grpSetYieldProgress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
