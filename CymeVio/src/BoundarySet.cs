/*
 * Shows the document's boundary sets as key/name rows in a grid and turns grid edits into database
 * calls, and database change notifications back into grid rows. The constructor builds the
 * controls, registers the grid manager's insert, delete, modify and paste callbacks, and loads the
 * current sets. While the insert, delete and modify callbacks call the database they hold a
 * self-notify lock, so notifications handled during that call are skipped and the grid isn't
 * changed twice. Notifications arrive through DBUpdateConnector.notifyUpdate only while the window
 * handle exists, since the handle events connect and disconnect the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;

using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;



namespace CymeVio {
	/// <summary>
	/// 경계세트를 정의한다.
	/// </summary>
	public class BoundarySet : GTS2D_adp.SFormBase, GTS2D_adp.DBUpdateConnector {
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The key column name is fixed, while the name column caption comes from a TM._LS lookup
		/// and so follows the language setting.
		/// </summary>
		public static readonly string STR_KEY = "Key";
		public static readonly string STR_NAME = GTS2D_adp.TM._LS("IDS_NAME");
		public static readonly string STR_TYPE = GTS2D_adp.TM._LS("IDS_KIND");

		private BCGSoft.Controls.Shared.PanelEx panelEx1;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent edgBndrSetGrid;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnCreateMulty;
		private System.Windows.Forms.GroupBox grpSetName;

		private GridPreManager _GManager;
		/// <summary>
		/// These four fields drive Ignore: the first turns filtering on, the second limits it to
		/// the one key and command stored in the last two.
		/// </summary>
		private bool _ignoreNotify;
		private bool _ignoreOption;
		private uint _ignoreKey;
		private int _ignoreCmd;
		/// <summary>
		/// OnLoadForm only scans the grid when this is above zero.
		/// </summary>
		private uint _selectedKey;
		/// <summary>
		/// Counts BSET_MFD notifications not yet matched by a BSET_MFS; only a matched BSET_MFS
		/// refreshes a row.
		/// </summary>
		private int _mfsCount;

		

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            this.panelEx1 = new BCGSoft.Controls.Shared.PanelEx();
            this.edgBndrSetGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCreateMulty = new System.Windows.Forms.Button();
            this.grpSetName = new System.Windows.Forms.GroupBox();

            this.panelEx1.SuspendLayout();
            this.grpSetName.SuspendLayout();
            this.SuspendLayout();

            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.edgBndrSetGrid);
            this.panelEx1.Location = new System.Drawing.Point(6, 20);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(300, 330);
            this.panelEx1.TabIndex = 9;

            // 
            // edgBndrSetGrid
            // 
            this.edgBndrSetGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.edgBndrSetGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.edgBndrSetGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgBndrSetGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgBndrSetGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.edgBndrSetGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgBndrSetGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.edgBndrSetGrid.Location = new System.Drawing.Point(0, 0);
            this.edgBndrSetGrid.Name = "edgBndrSetGrid";
            this.edgBndrSetGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgBndrSetGrid.Size = new System.Drawing.Size(300, 330);
            this.edgBndrSetGrid.TabIndex = 0;
            this.edgBndrSetGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;

            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(250, 376);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);

            // 
            // btnCreateMulty
            // 
            this.btnCreateMulty.Location = new System.Drawing.Point(12, 376);
            this.btnCreateMulty.Name = "btnCreateMulty";
            this.btnCreateMulty.Size = new System.Drawing.Size(205, 23);
            this.btnCreateMulty.TabIndex = 1;
            this.btnCreateMulty.Text = "복수개의 경계세트를 생성 ...";
            this.btnCreateMulty.UseVisualStyleBackColor = true;
            this.btnCreateMulty.Click += new System.EventHandler(this.btnCreateMulty_Click);

            // 
            // grpSetName
            // 
            this.grpSetName.Controls.Add(this.panelEx1);
            this.grpSetName.Location = new System.Drawing.Point(13, 13);
            this.grpSetName.Name = "grpSetName";
            this.grpSetName.Size = new System.Drawing.Size(312, 357);
            this.grpSetName.TabIndex = 0;
            this.grpSetName.TabStop = false;
            this.grpSetName.Text = "경계세트";

            // 
            // BoundarySet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(337, 411);
            this.KeyPreview = true;
            this.Controls.Add(this.grpSetName);
            this.Controls.Add(this.btnCreateMulty);
            this.Controls.Add(this.btnClose);
            this.Name = "BoundarySet";
            this.Text = "경계세트 정의";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Load += new System.EventHandler(this.OnLoadForm);

            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.grpSetName.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 그리드 Manager
		/// </summary>
		public GridPreManager GManager {
			get { return this._GManager; }
			set { this._GManager = value; }
		}

		/// <summary>
		/// 그리드에서 선택된 Key 값을 설정함
		/// </summary>
		public uint SelectedKey {
			get { return this._selectedKey; }
			set { this._selectedKey = value; }
		}


		/// <summary>
		/// Order matters: the controls must exist before ApplyLanguage sets their texts and before
		/// the grid's manager is taken, and InitializeTable needs that manager.
		/// </summary>
		public BoundarySet() {
            InitializeComponent();
			ApplyLanguage();
			GManager = this.edgBndrSetGrid.GridManager;
			InitializeTable();
		}

		protected override void ApplyLanguage() {
			this.btnClose.Text = TM._LS("IDS_CLOSE");
			this.btnCreateMulty.Text = TM._LS("IDS_CMD_BNDRSET_MULTI") + " ...";
			this.grpSetName.Text = TM._LS("IDS_BOUNDARY_SET");
			this.Text = TM._LS("IDS_CMD_BNDRSET");
		}

		/// <summary>
		/// 그리드 초기 정보를 설정한다
		/// </summary>
		private void InitializeTable() {
			//grid callback method setting
			this.GManager.ValidateError = this.OnValidateError;
			// These delegates let the grid ask the database to accept an edit; each one returns
			// false to reject it.
			this.GManager.INSRecord = this.OnInsertRecord;
			this.GManager.DELRecord = this.OnDeleteRecord;
			this.GManager.MODRecord = this.OnModifyRecord;
			this.GManager.PasteClipboard = this.OnPasteClipboard;

			//initalize data table
			SetTableData();

			this.GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

			// 
			// span List
			// 
			List<GridRangeStyle> rangeStyles = new List<GridRangeStyle>();
			// Column 1 gets a centered static style, then a left textbox style with gray
			// background, and column 2 gets a left textbox style.
			GridRangeStyle style;
			// set cell type static
			GridStyleHelper.MakeStaticCellType_RegularFont(
										out style,
										GridRangeInfo.Cols(1, 1),
										string.Empty);
			style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			rangeStyles.Add(style);

			// set cell type textbox
            GridStyleHelper.MakeTextBoxCellType_Left(out style, GridRangeInfo.Cols(2, 2), null );
			rangeStyles.Add(style);

			GridStyleHelper.MakeTextBoxCellType_Left(
										out style,
										GridRangeInfo.Col(1),
										null);
			style.StyleInfo.BackColor = System.Drawing.Color.Gray;
			rangeStyles.Add(style);

			//insert rangeStyles
			this.GManager.SetGridRangeStyles(rangeStyles);

			// delete all list
			rangeStyles.Clear();
			this.GManager.SetGridRangeStyles(rangeStyles);

			// Widths are 30, 30 and 240 pixels for columns 0 to 2, and column 1 is then hidden.
			List<GridColWidth> colWidth = new List<GridColWidth>();
			colWidth.Add(new GridColWidth(0, 30));
			colWidth.Add(new GridColWidth(1, 30));
			colWidth.Add(new GridColWidth(2, 240));

			GManager.SetColWidthInfo(colWidth);
			GManager.ShowHideCol(1, false);

			List<GridRowHeight> rowHeight = new List<GridRowHeight>();
			rowHeight.Add(new GridRowHeight(0, 30));

			GManager.SetRowHeightInfo(rowHeight);
		}

		/// <summary>
		/// 그리드에 데이터를 설정한다 <br/>
		/// InitializeTable함수에서 호출
		/// </summary>
		private void SetTableData() {
			//Initialize Table
			System.Data.DataTable dt = new System.Data.DataTable("BoundarySet");
			System.Data.DataColumn dc;

			// Rows are filled by index below, so Key must stay column 0 and the name column 1.
			dc = dt.Columns.Add(STR_KEY);
			dc.DataType = typeof(System.UInt32);
			dc = dt.Columns.Add(STR_NAME);
			dc.DataType = typeof(System.String);

			DBAdapter adp = DBAdapter.GetDocPoint();

			// Without a connection the method returns before SetDataTable, so the grid gets no
			// table or key settings.
			if (!adp.isConnectDB())
				return;

			//
			// 경계세트를 가지고 온다
			//
			uint[] keyList;
            // A key whose GetBset fails gets no row, and i counts added rows rather than keys, so
            // no gap is left: for keys 3, 5, 8 with 5 failing, rows 0 and 1 hold 3 and 8. One
            // record object is reused and its name is copied into each row.
            if (adp.bndrAdapter.GetBsetKeyList(out keyList) > 0) {
				gdbAdapter.T_BSET_CS tbset = new gdbAdapter.T_BSET_CS();
				int i = 0;
				foreach (uint key in keyList) {
					if (adp.bndrAdapter.GetBset(key, tbset)) {
						dt.Rows.Add(dt.NewRow());
						dt.Rows[i][0] = key;		// key
						dt.Rows[i][1] = tbset.strName;	// name
						i++;
					}
				}
			}

			// Making Key the primary key lets GetDataRowWithPK and DeleteRecordWithPK find rows by
			// set key; keys are read-only and names may not be null.
			this.GManager.SetDataTable(dt);
			this.GManager.SetPrimaryKeyCol(STR_KEY);
			this.GManager.SetReadOnly(STR_KEY, true);
			this.GManager.SetAllowNull(STR_NAME, false);
		}

		/// <summary>
		/// 데이타가 공백일때의 에러 메시지
		/// </summary>
		/// <param name="dataName"></param>
		private void EmptyDataErrorMessage(string dataName) {
			// The localized template is formatted with the column name and shown with the product
			// name as caption.
			System.Windows.Forms.MessageBox.Show(String.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
		}

		private void RefreshTable() {
		}
		#region for Ignore SelfNotify

		/// <summary>
		/// This form skips only notifications for this exact key and command.
		/// </summary>
		private void LockIgnore(uint nKey, int nCmd) {
			this._ignoreNotify = true;
			this._ignoreOption = true;
			this._ignoreKey = nKey;
			this._ignoreCmd = nCmd;
		}

		/// <summary>
		/// This form skips every notification until UnLockIgnore.
		/// </summary>
		private void LockIgnore() {
			this._ignoreNotify = true;
			this._ignoreOption = false;
		}

		private void UnLockIgnore() {
			this._ignoreNotify = false;
			this._ignoreOption = false;
		}

		/// <summary>
		/// With notify on and option off everything is skipped; with option on, key 4 and command c
		/// are skipped only if both match the stored pair.
		/// </summary>
		private bool Ignore(UInt32 nKey, int nCmd) {
			if (!this._ignoreNotify)
				return false;

			if (!this._ignoreOption)
				return true;

			if (nKey == this._ignoreKey && nCmd == this._ignoreCmd)
				return true;

			return false;
		}

		#endregion

		#region Implements DBUpdateConnector interface

		/// <summary>
		/// Only the after-buffer hint is handled; the adapter's command and key buffers are read in
		/// parallel, one entry per index up to the buffer size.
		/// </summary>
		void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel) {
			if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
				return;

			DBAdapter adp = DBAdapter.GetDocPoint();

			int bufferSize = adp.NCurrentBufferSize;

			if (bufferSize < 1)
				return;

			for (int i = 0; i < bufferSize; i++) {
				int cmd = adp.UpdateCommand[i];
				UInt32 key = (UInt32)(adp.UpdateKey[i]);

				if (this.Ignore(key, cmd))
					continue;

				this.notifyUpdate(key, cmd);
			}
		}

		private void notifyUpdate(UInt32 key, int cmd) {
			if (cmd == gdbAdapter.D_CMD.BSET_ADD) {
				this.AddRowFromDB(key);
				return;
			}
			else if (cmd == gdbAdapter.D_CMD.BSET_MFD) {
				// A BSET_MFD alone changes no row; it only arms the next BSET_MFS.
				++this._mfsCount;
				return;
			}
			else if (cmd == gdbAdapter.D_CMD.BSET_MFS) {
				// A BSET_MFS with no pending BSET_MFD is dropped: for MFD, MFS, MFS the first MFS
				// updates the row and the second is ignored.
				if (this._mfsCount > 0) {
					this.ModifyRowFromDB(key);
					--this._mfsCount;
				}
				return;
			}
			else if (cmd == gdbAdapter.D_CMD.BSET_DEL) {
				this.DeleteRowFromDB(key);
				return;
			}
		}

		/// <summary>
		/// Reads the stored record and appends a row inside BeginUpdate/EndUpdate, then refreshes;
		/// if the record can't be read nothing is added.
		/// </summary>
		private void AddRowFromDB(UInt32 key) {

			DBAdapter adp = DBAdapter.GetDocPoint();

			if (!adp.isConnectDB())
				return;

			gdbAdapter.T_BSET_CS tbse = new gdbAdapter.T_BSET_CS();
            if (!adp.bndrAdapter.GetBset(key, tbse))
				return;

			this.GManager.BeginUpdate();

			DataTable dt = this.GManager.GetDataTable();

			DataRow row = dt.NewRow();
			row[STR_KEY] = key;
			row[STR_NAME] = tbse.strName;

			dt.Rows.Add(row);

			this.GManager.EndUpdate();
			this.GManager.Refresh();

		}

		private void ModifyRowFromDB(UInt32 key) {
			DBAdapter adp = DBAdapter.GetDocPoint();

			if (!adp.isConnectDB())
				return;

			gdbAdapter.T_BSET_CS tbse = new gdbAdapter.T_BSET_CS();
            if (!adp.bndrAdapter.GetBset(key, tbse))
				return;

			// This Value is the Row do modify now.
			DataRow row;
			// The row is found by primary key after the record has been read from the database.
			row = this.GManager.GetDataRowWithPK(key);

			this.GManager.BeginUpdate();

			row[STR_NAME] = tbse.strName;

			this.GManager.EndUpdate();

			this.GManager.Refresh();
		}

		private void DeleteRowFromDB(UInt32 key) {
			// Removes the grid row whose primary key equals the set key.
			this.GManager.DeleteRecordWithPK(key);
		}
		/// <summary>
		/// Connecting here and disconnecting on handle destruction ties notification delivery to
		/// the window's lifetime.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			NotifyCtrl.connect(this);
		}

		protected override void OnHandleDestroyed(EventArgs e) {
			base.OnHandleDestroyed(e);
			NotifyCtrl.disconnect(this);
		}

		#endregion

		#region Grid Manager Call Back

		/// <summary>
		/// Starting at row 1, reads each row's key text and converts it; Convert.ToUInt32 throws if
		/// the text isn't a number.
		/// </summary>
		private void OnLoadForm(object sender, EventArgs e) {
			if (this._selectedKey > 0) {
				DBAdapter adp = DBAdapter.GetDocPoint();

				if (!adp.isConnectDB())
					return;

				GManager.GetGridModel();
				for (int i = 1; i < GManager.GetRowCount(); i++) {
					string text = GManager.GetCellText(i, STR_KEY);
					uint k = Convert.ToUInt32(text);
				}
			}
		}

		/// <summary>
		/// Validation errors from the grid are shown through the shared grid message helper.
		/// </summary>
		private void OnValidateError(GridValidateErrorInfo errorInfo) {
			PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GManager);
		}

		/// <summary>
		/// Empty or null names are rejected with a message before any database call; AddBset,
		/// called with an empty description and 0, returns the new key by ref.
		/// </summary>
		private bool OnInsertRecord(int rowIndex) {
			object value = this.GManager.GetDataValue(rowIndex, STR_NAME);

			if (value == System.DBNull.Value) {
				this.EmptyDataErrorMessage(STR_NAME);
				return false;
			}
			else {
				if (value.ToString() == "") {
					this.EmptyDataErrorMessage(STR_NAME);
					return false;
				}
			}
			string name = value.ToString();
			uint key = 0;
			bool succeeded = false;

			//
			// set boundary set
			//
			DBAdapter adp;
			// The finally releases the lock even if AddBset throws or the method returns early.
			try {
				adp = DBAdapter.GetDocPoint();

				if (!adp.isConnectDB())
					return false;

				this.LockIgnore();
                succeeded = adp.bndrAdapter.AddBset(name, "", 0, 
					ref key);
			}
			finally {
				this.UnLockIgnore();
			}

			if (!succeeded)
				return false;

			// The key column is read-only, so it is opened just long enough to store the key the
			// database assigned, then closed again.
			this.GManager.SetReadOnly(STR_KEY, false);

			this.GManager.SetDataValue(rowIndex, STR_KEY, key);

			this.GManager.SetReadOnly(STR_KEY, true);
			return true;
		}

		private bool OnDeleteRecord(int top, int bottom) {
			DBAdapter adp = DBAdapter.GetDocPoint();

			if (!adp.isConnectDB())
				return false;

			// getting key values
			uint[] key = new uint[bottom - top + 1];
			int count = 0;
			// Keys are collected for every stored row from top to bottom inclusive, so one DelBset
			// call removes the whole selection.
			for (int inx = top; inx < bottom + 1; inx++) {
				object value = this.GManager.GetDataValue(inx, STR_KEY);
				// A row without a key has not yet been stored, so it is skipped and needs no
				// database call.
				if (value == System.DBNull.Value) {
					//for grid special key value
					continue;
				}
				// One key that isn't a number rejects the whole delete before any database call.
				if (!UInt32.TryParse(value.ToString(), out key[count]))
					return false;
				count++;
			}

			// A selection of only unsaved rows succeeds without touching the database.
			if (count == 0)
				return true;
			Array.Resize(ref key, count);

			bool succeeded = false;
			try {
				this.LockIgnore();
				succeeded = adp.bndrAdapter.DelBset(key);
			}
			finally {
				this.UnLockIgnore();
			}

			if (!succeeded)
				return false;

			return true;
		}

		/// <summary>
		/// The key must be present and numeric and the name non-empty; the record sent holds the
		/// new name and an empty description.
		/// </summary>
		private bool OnModifyRecord(int rowIndex, Object DBKeyPrevious) {
			object value = this.GManager.GetDataValue(rowIndex, STR_KEY);
			uint key = 0;
			if (value == System.DBNull.Value) {
				EmptyDataErrorMessage(STR_KEY);
				return false;
			}
			else if (!UInt32.TryParse(value.ToString(), out key))
				return false;

			value = this.GManager.GetDataValue(rowIndex, BoundarySet.STR_NAME);
			if (value == System.DBNull.Value || value.ToString() == "") {
				EmptyDataErrorMessage(STR_NAME);
				return false;
			}

			gdbAdapter.T_BSET_CS tbset = new gdbAdapter.T_BSET_CS();

			tbset.strName = value.ToString();
			tbset.strDesc = "";

			bool succeeded = true;

			DBAdapter adp = DBAdapter.GetDocPoint();

			if (!adp.isConnectDB())
				return false;

			try {
				this.LockIgnore();
				// SetDB
				succeeded = adp.bndrAdapter.ModifyBset(key, tbset);
			}
			finally {
				this.UnLockIgnore();
			}

			if (!succeeded)
				return false;

			return true;
		}

		/// <summary>
		/// Clipboard data must have one column of names; any empty or null cell rejects the paste
		/// before the database is changed.
		/// </summary>
		private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt) {
			object value;
			uint key;
			int rowCount = dt.Rows.Count;
			int colCount = dt.Columns.Count;

			//
			// 잘못된 데이터
			//
			if (colCount > 1) {
				MessageBox.Show(TM._LS("IDS_GRID_PASTE_ERROR"), DBAdapter.GetProductName());
				return false;

			}

			DBAdapter adp = DBAdapter.GetDocPoint();

			adp.isConnectDB();

			//
			// 붙여넣기
			//
			List<string> names = new List<string>();
			List<uint> keyList = new List<uint>();
			// In new-row mode keys follow the largest stored key: if it is 7, three pasted names
			// get 8, 9 and 10, and all are added in one call.
			if (this.GManager.IsAddNew()) {
				for (int i = 0; i < rowCount; i++) {
					value = dt.Rows[i][0];
					if (System.DBNull.Value.Equals(value))
						return false;

					if (value.ToString() == "")
						return false;

					names.Add(value.ToString());

					key = adp.bndrAdapter.GetLargeBsetKey() + (uint)(i + 1);
					keyList.Add(key);
				}

				if (!adp.bndrAdapter.AddBset(names, keyList))
					return false;
			}
			else {
				// Otherwise clipboard row i renames the set in grid row rowIndex + i, and a
				// missing or non-numeric key rejects the whole paste.
				List<gdbAdapter.T_BSET_CS> list = new List<gdbAdapter.T_BSET_CS>();
				keyList.Clear();

				for (int i = 0; i < rowCount; i++) {
					value = this.GManager.GetDataValue(rowIndex + i, STR_KEY);
					if (System.DBNull.Value.Equals(value))
						return false;

					if (!UInt32.TryParse(value.ToString(), out key))
						return false;

					keyList.Add(key);

					gdbAdapter.T_BSET_CS tbset = new gdbAdapter.T_BSET_CS();
					value = dt.Rows[i][0];
					if (System.DBNull.Value.Equals(value))
						return false;

					if (value.ToString() == "")
						return false;

					tbset.strName = value.ToString();
					list.Add(tbset);
				}

				if (!adp.bndrAdapter.ModifyBset(keyList, list))
					return false;
			}
			return true;
		}


		#endregion

		#region on event methods
		/// <summary>
		/// Closing reports Cancel to the caller.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Opens the multiple-set dialog modally, placed to the right of this form, and disposes it
		/// once it closes.
		/// </summary>
		private void btnCreateMulty_Click(object sender, EventArgs e) {
			CymeVio.CreateMultipleSet dlg = new CymeVio.CreateMultipleSet();
			dlg.SetType(2);
			dlg.SetInitPos(MLib.MFormBaseInitPos.PARENT_RIGHT, 0, 0, false);
			dlg.ShowDialog(this);
			dlg.Dispose();
		}	
		/// <summary>
		/// Help is forwarded to the main form only when a database is connected and a main form
		/// exists.
		/// </summary>
		private void OnHelpRequested( object sender, HelpEventArgs hlpevent )
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if( adp.isConnectDB() )
			{

				FormMainBase objFormMain = adp.CtrlManager.FormMain;
				if( objFormMain != null )
					objFormMain.ExecuteOnlineHelp( sender, hlpevent );
			}
		}		
		#endregion

	}
}
