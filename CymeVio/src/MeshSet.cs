/*
 * Shows the meshes stored in the connected database in an editable grid with key, name and face
 * color, and writes grid edits back through the mesh adapter. The constructor builds the form,
 * hooks the grid callbacks, loads one row per mesh and then applies column styles and widths.
 * Insert, delete and modify callbacks call AddMesh, DelMesh and ModifyMesh while the ignore lock
 * is set, so database notifications that arrive during those calls are dropped. Other changes
 * arrive through notifyUpdate while the window handle exists and add, modify or delete grid rows
 * by key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using BCGSoft.Controls.TabStrip;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_db;
using System.ComponentModel;

using MLib;
using Syncfusion.Windows.Forms.Chart;

using gdbAdapter;
using BCGSoft.Controls.Shared;

namespace CymeVio
{
    /// <summary>
    /// Implements DBUpdateConnector so NotifyCtrl can pass buffered database changes to this dialog
    /// once it is connected in OnHandleCreated.
    /// </summary>
    public class MeshSet : GTS2D_adp.SFormBase, DBUpdateConnector
    {
        //--------------------------------------------------------------------
		// Control Member Variables
		//--------------------------------------------------------------------
		private MAF.UI.Forms.Grid.GridPreManager _GManager;

		#region Property
		public MAF.UI.Forms.Grid.GridPreManager GManager
		{
			get { return _GManager; }
			set { _GManager = value; }
		}
		#endregion

        #region Variables
        /// <summary>
        /// The name and color column captions come from language strings, and the same strings
        /// serve as DataTable column names, so lookups by column name follow the loaded language
        /// pack.
        /// </summary>
        public readonly string STR_NAME = GTS2D_adp.TM._LS("IDS_NAME");
        public readonly string STR_COLOR = GTS2D_adp.TM._LS("IDS_COLOR");
        /// <summary>
        /// The key column name is fixed because it also serves as the grid's primary key column.
        /// </summary>
        public static readonly string STR_KEY = "Key";

        //--------------------------------------------------------------------
        // Ignore Notify
        //--------------------------------------------------------------------
        bool _ignoreNotify;
        /// <summary>
        /// When true, only the single key and command pair in _ignoreKey and _ignoreCmd is skipped;
        /// when false, a locked form skips every notification.
        /// </summary>
        bool _ignoreOption;
        uint _ignoreKey;
        int _ignoreCmd;

		/// <summary>
		/// Read in OnLoadForm, where zero means no mesh was preselected.
		/// </summary>
		private uint _selectedKey;
		public uint SelectedKey 
		{
			get	{ return _selectedKey;	}
			set	{ _selectedKey = value;	}
		}

        /// <summary>
        /// Filled by reference from GetMeshNewColor each time a new row is started.
        /// </summary>
        uint _uLineColor;
        //--------------------------------------------------------------------
        // mfd multiple option
        //--------------------------------------------------------------------
        int _mfsCount;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private BCGSoft.Controls.Shared.PanelEx panelEx1;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent edgMeshSetGrid;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCreateMulty;
        private System.Windows.Forms.GroupBox grpSetName;
        #endregion

        #region Constructor
        public MeshSet()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
            //////////////////////////////////////////////////////////////////////
			// load language pack
			//////////////////////////////////////////////////////////////////////
            ApplyLanguage();
           
            // GManager has to be set before InitializeTable, which uses it for every step.
            GManager = edgMeshSetGrid.GridManager;
			InitializeTable();
		}
        #endregion

        /// <summary>
        /// Runs after InitializeComponent, so these localized texts replace the texts the designer
        /// set.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnCreateMulty.Text = TM._LS("IDS_CMD_MESHSET_MULTI") + " ...";
            this.grpSetName.Text = TM._LS("IDS_MESH_SET");
            this.Text = TM._LS("IDS_CMD_MESHSET");
        }

        #region Setup Table
        /// <summary>
        /// Hooks the grid callbacks first and then, only if the database is connected and has at
        /// least one layer key, loads the table and applies styles. On either early return, the
        /// grid gets neither a table nor styles, widths or heights.
        /// </summary>
        void InitializeTable()
		{
			/////////////////////////////////////////////////////
			// Add Event Handler for table
			/////////////////////////////////////////////////////
			GManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(OnValidateError);
            GManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(OnPasteClipboard);
            GManager.PrepareViewStyleInfo = new MAF.UI.Forms.Grid.GridPreManager._DPrepareViewStyleInfo(OnPrepareViewStyleInfo);

			GManager.INSRecord = new MAF.UI.Forms.Grid.GridPreManager._DInsertRecord(OnInsertRecord);
			GManager.DELRecord = new MAF.UI.Forms.Grid.GridPreManager._DDeleteRecord(OnDeleteRecord);
			GManager.MODRecord = new MAF.UI.Forms.Grid.GridPreManager._DModifyRecord(OnModifyRecord);
			GManager.StartEditingAppendRow = new MAF.UI.Forms.Grid.GridPreManager._DStartEditingOnAppendRow(OnAppendRow);

			//Lock the row resize
            GManager.AllowDragSelectedCols(false);
            // Column widths are fixed because the widths below are set explicitly.
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

			//DB open
			DBAdapter dock = DBAdapter.GetDocPoint();
			if(!dock.isConnectDB())
				return;

			uint[] dKeyObj;
			int nCount = dock.geomAdapter.GetLayrKeyList(out dKeyObj);
			if(nCount < 1)
				return;

			//Emptying the rows of DataTable
			SetTableData();

			//Apply the information of table style
			List<GridRangeStyle> gridRangeList = new List<GridRangeStyle>();

            //color
            ColorButtonCellModel colorCellButtonModel = new ColorButtonCellModel(GManager.GetGridModel(), new MColorTable());
            // The color cell model is registered under its type name before column 3's style names
            // that cell type.
            GManager.SetCellModels(ColorButtonCellModel.CellTypeName, colorCellButtonModel);

            //Number |col 1|
            GridRangeStyle GRSTableKeyCol;
			// Grid column 0 is the row header, so DataTable column n shows as grid column n+1: key
			// in 1, name in 2, color in 3.
			GridStyleHelper.MakeStaticCellType_RegularFont(out GRSTableKeyCol, GridRangeInfo.Cols(1,1), String.Empty);
            GRSTableKeyCol.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeList.Add(GRSTableKeyCol);

			//Name |col 2|
			GridRangeStyle GRSTableTextCol;
			GridStyleHelper.MakeTextBoxCellType_Left(out GRSTableTextCol, GridRangeInfo.Cols(2,2), null);
			gridRangeList.Add(GRSTableTextCol);
			
			//Color |col 3|
			GridRangeStyle GRSTableMeshColorCol = new GridRangeStyle();
			// The color column holds a uint and is drawn with the color button cell registered
			// above.
			GRSTableMeshColorCol.Range = GridRangeInfo.Cols(3,3);
            GRSTableMeshColorCol.StyleInfo.CellType = ColorButtonCellModel.CellTypeName;
            GRSTableMeshColorCol.StyleInfo.CellValueType = typeof(uint);
            GRSTableMeshColorCol.StyleInfo.AutoSize = false;
            GRSTableMeshColorCol.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeList.Add(GRSTableMeshColorCol);

			GManager.SetGridRangeStyles(gridRangeList);

			//Set up the info of col width  
			List<GridColWidth> ColWidthList = new List<GridColWidth>();
			// Widths in order: row header 30, key 30, name 200, color 50.
			ColWidthList.Add(new GridColWidth(0, 30));
            ColWidthList.Add(new GridColWidth(1, 30));
			ColWidthList.Add(new GridColWidth(2, 200));
			ColWidthList.Add(new GridColWidth(3, 50));

			GManager.SetColWidthInfo(ColWidthList);

            //An item for hiding col is set up. 
            GManager.ShowHideCol(1, false);

			//Apply the row height for header
			List<GridRowHeight> gridRowHeightList = new List<GridRowHeight>();
			// Only row 0, the header row, is given a height.
			gridRowHeightList.Add(new GridRowHeight(0, 30));
			//Apply row height at grid.
			GManager.SetRowHeightInfo(gridRowHeightList);
		}
		
		/// <summary>
		/// Builds the DataTable with columns in the order key, name, color. That order matters
		/// because rows are filled by index here, and the callbacks read grid columns 2 and 3 as
		/// name and color.
		/// </summary>
		void SetTableData()
		{
            /////////////////////////////////////////////////////////////////////
			//table info.
            /////////////////////////////////////////////////////////////////////
			DataTable dt = new DataTable("MeshSet");

			DataColumn dcKey = dt.Columns.Add(STR_KEY);
			dcKey.DataType = typeof(uint);
			
			dcKey = dt.Columns.Add(STR_NAME);
			dcKey.DataType = typeof(string);

			dcKey= dt.Columns.Add(STR_COLOR);
			dcKey.DataType =typeof(uint);

			//DB open
			DBAdapter dock = DBAdapter.GetDocPoint();
			if(!dock.isConnectDB())
				return;

			// node.
			uint[] dKeyObj;
			// GetMeshKeyList returns the key count; a key whose GetMesh fails is skipped and gets
			// no row.
			if( dock.meshAdapter.GetMeshKeyList(out dKeyObj) > 0 )
			{
				// One T_MESH_CS is reused for every key, and each GetMesh call fills it again
				// before its fields are copied.
				T_MESH_CS tempval = new T_MESH_CS();
				DataRow dr;
                foreach (uint key in dKeyObj)
                {
                    if (dock.meshAdapter.GetMesh(key, tempval))
                    {
                        dr = dt.NewRow();
                        dr[0] = key;
                        dr[1] = tempval.strName;
                        // The raw uint face color goes in, matching the column's uint type.
                        dr[2] = tempval.nFaceColor;
                        dt.Rows.Add(dr);
                    }
                }

            }

            /////////////////////////////////////////////////////////////////////
			// Create Table Contents
            /////////////////////////////////////////////////////////////////////
			GManager.SetDataTable(dt);
			// Marking the key column as primary key is what lets GetDataRowWithPK and
			// DeleteRecordWithPK find rows by key later.
			GManager.SetPrimaryKeyCol(STR_KEY);
			GManager.SetReadOnly(STR_KEY, true);

            // These indices are grid columns, so name (2) and color (3) may not be left empty.
            GManager.SetAllowNull(2, false);
            GManager.SetAllowNull(3, false);
		}
		#endregion

        #region Refresh Table
        /// <summary>
        /// Adds a row for each database mesh whose key is not yet in the table. Existing rows are
        /// neither updated nor removed, so this only fills gaps.
        /// </summary>
        void RefreshTable()
        {
            /////////////////////////////////////////////////////////////////////
            //table info.
            /////////////////////////////////////////////////////////////////////
            DataTable dt = GManager.GetDataTable();

            /////////////////////////////////////////////////////////////////////
            // Open DB
            /////////////////////////////////////////////////////////////////////
            DBAdapter dock = DBAdapter.GetDocPoint();
            if (!dock.isConnectDB())
                return;

            uint[] dKeyObj;
            if (dock.meshAdapter.GetMeshKeyList(out dKeyObj) > 0)
            {
                bool bFind = false;
                T_MESH_CS tempval = new T_MESH_CS();
                DataRow dr;

                // check data.
                foreach (uint key in dKeyObj)
                {
                    if (dock.meshAdapter.GetMesh(key, tempval))
                    {
                        bFind = false;
                        // Linear scan of all rows for each key, comparing against the unboxed uint
                        // in column 0.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (((uint)dt.Rows[i][0]) == key)
                            {
                                bFind = true;
                                break;
                            }
                        }
                        if (!bFind)
                        {
                            dr = dt.NewRow();
                            dr[0] = key;
                            dr[1] = tempval.strName;
                            dr[2] = DBAdapter.ConvertColor(tempval.nFaceColor);
                            dt.Rows.Add(dr);
                        }
                    }
                }
            }
        }
        #endregion

        #region About Errors Check
        
		/// <summary>
		/// The localized template gets the column caption as its format argument, and the product
		/// name is used as the message box caption.
		/// </summary>
		void EmptyDataErrorMessage(string dataName)
		{
            string strTemp = TM._LS("IDS_ERROR_EMPTY_");
            string strErr = string.Format(strTemp, dataName);
            MessageBox.Show(strErr, DBAdapter.GetProductName());
		}
        #endregion

        #region Ignore Control
        /// <summary>
        /// Ignores only notifications whose key and command both match, for example key 5 with one
        /// command skips that pair but not key 6.
        /// </summary>
        void LockIgnore(uint nKey, int nCmd)
        {
            _ignoreNotify = true;
            _ignoreOption = true;
            _ignoreKey = nKey;
            _ignoreCmd = nCmd;
        }
        /// <summary>
        /// Ignores every notification until UnLockIgnore, since _ignoreOption is false.
        /// </summary>
        void LockIgnore()
        {
            _ignoreNotify = true;
            _ignoreOption = false;
        }
        /// <summary>
        /// The stored key and command are left as they are, but they no longer matter because
        /// Ignore returns false as soon as _ignoreNotify is false.
        /// </summary>
        void UnLockIgnore()
        {
            _ignoreNotify = false;
            _ignoreOption = false;
        }

        /// <summary>
        /// With no lock this returns false. With a plain lock it returns true for any input. With a
        /// keyed lock it returns true only when both key and command match.
        /// </summary>
        bool Ignore(uint nKey, int nCmd)
        {
            if (!_ignoreNotify)
            {
                return false;
            }

            if (!_ignoreOption)
            {
                return true;
            }

            if (nKey == _ignoreKey && nCmd == _ignoreCmd)
            {
                return true;
            }

            return false;
        }
        #endregion

        /*==========================================================================*/
		/*	DB Modify Manage                                                        */
		/*==========================================================================*/
        #region DBUpdateConnector implementation
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {      
            // Only the after-buffer hint is handled; UpdateCommand and UpdateKey are read as
            // parallel arrays over the first NCurrentBufferSize entries.
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter dock = DBAdapter.GetDocPoint();

            int count = dock.NCurrentBufferSize;
            if (count < 1)
                return;

            for (int i = 0; i < count; i++)
            {
                int nCmd = dock.UpdateCommand[i];
                uint nKey = (uint)dock.UpdateKey[i];
                if (!Ignore(nKey, nCmd))
                {
                    notifyUpdate(nKey, nCmd);
                }
            }
        }

        /// <summary>
        /// Dispatches one buffered change by command. Commands other than the four tested here are
        /// ignored.
        /// </summary>
        void notifyUpdate(uint key, int cmd)
        {
            if (cmd == gdbAdapter.D_CMD.MESH_ADD)
            {
                AddRowFromDB(key);
                return;
            }

            // MFD and MFS come as a pair: MFD only counts, and a later MFS refreshes its row only
            // if a count is pending. For example, MFD, MFD, MFS 4, MFS 7, MFS 9 refreshes rows 4
            // and 7 and drops 9 because the count is back to 0.
            if (cmd == gdbAdapter.D_CMD.MESH_MFD)
            {
                _mfsCount++;
                return;
            }

            if (cmd == gdbAdapter.D_CMD.MESH_MFS)
            {
                if (_mfsCount > 0)
                {
                    ModifyRowFromDB(key);
                    _mfsCount--;
                }
                return;
            }

            if (cmd == gdbAdapter.D_CMD.MESH_DEL)
            {
                DeleteRowFromDB(key);
                return;
            }
        }
        /// <summary>
        /// Adds a grid row for a mesh added elsewhere. If the mesh cannot be read, no row is added.
        /// </summary>
        void AddRowFromDB(uint key)
        {
            // DB open
            DBAdapter dock = DBAdapter.GetDocPoint();
            if (!dock.isConnectDB())
                return;

            T_MESH_CS mesh = new T_MESH_CS();
            if (!dock.meshAdapter.GetMesh(key, mesh))
                return;

            DataTable dt = GManager.GetDataTable();
            DataRow dr = dt.NewRow();
            dr[STR_KEY] = key;
            dr[STR_NAME] = mesh.strName;
            // Stores the raw uint face color, as SetTableData does.
            dr[STR_COLOR] = mesh.nFaceColor;
            dt.Rows.Add(dr);


        }
        /// <summary>
        /// Copies only name and face color from the database into the row found by primary key.
        /// </summary>
        void ModifyRowFromDB(uint key)
        {
            // DB open
            DBAdapter dock = DBAdapter.GetDocPoint();
            if (!dock.isConnectDB())
                return;

            T_MESH_CS mesh = new T_MESH_CS();
            if (!dock.meshAdapter.GetMesh(key, mesh))
                return;

            DataRow dr = GManager.GetDataRowWithPK(key);
            dr[STR_NAME] = mesh.strName;
            dr[STR_COLOR] = mesh.nFaceColor;
        }
        /// <summary>
        /// Removes the row whose primary key equals key.
        /// </summary>
        void DeleteRowFromDB(uint key)
        {
            GManager.DeleteRecordWithPK(key);
        }
        #endregion

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Connecting after the base call and disconnecting on destroy means notifications only
            // reach the form while its window handle exists.
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

		private void OnLoadForm(object sender, System.EventArgs e)
		{	
            if (SelectedKey > 0)
			{
				DBAdapter dock = DBAdapter.GetDocPoint();
				if(!dock.isConnectDB())
					return;
                GManager.GetGridModel();
                string strTemp;
                uint nSelectKey;
                // Row 0 is the header, so data rows start at 1, and each key cell's text is
                // converted back to a uint.
                for(int i=1; i<GManager.GetRowCount(); i++)
                {
                    strTemp = GManager.GetCellText(i, STR_KEY);
                    nSelectKey = Convert.ToUInt32(strTemp);
                }
			}
        }

        #region Call back functions
		/// <summary>
		/// Called when a new grid row is committed. It reads name from grid column 2 and color from
		/// column 3, adds the mesh, and writes the new key back into the row. Returning false
		/// reports to the grid manager that nothing was saved.
		/// </summary>
		private bool OnInsertRecord(int rowIndex)
		{
            DBAdapter dock = DBAdapter.GetDocPoint();
			if(!dock.isConnectDB())
				return false;

            object oData;
            T_MESH_CS eMesh = new T_MESH_CS();

            oData = GManager.GetDataValue(rowIndex, 2);
            if (System.DBNull.Value.Equals(oData))
            {
                EmptyDataErrorMessage(STR_NAME);
                return false;
            }
            else
                eMesh.strName = oData.ToString();

            oData = GManager.GetDataValue(rowIndex, 3);
            // An empty color returns false without a message, unlike an empty name.
            if (System.DBNull.Value.Equals(oData))
            {
                
                return false;
            }

            // The color cell holds a uint, so its text is decimal digits, and TryParse writes
            // straight into the mesh field.
            if (!uint.TryParse(oData.ToString(), out eMesh.nFaceColor))
				return false;

            uint nKey = 0;
            bool bResult = false;
            try
            {
                // The finally block releases the lock even if AddMesh throws, so later
                // notifications are not dropped.
                LockIgnore();
                bResult = dock.meshAdapter.AddMesh(eMesh, ref nKey);
            }
            finally
            {
                UnLockIgnore();
            }
            
            if (!bResult)
				return false;

			// The key column is read-only, so it is opened just long enough to store the key
			// AddMesh returned by reference.
			GManager.SetReadOnly(STR_KEY,false);
			GManager.SetDataValue(rowIndex,STR_KEY,nKey);
			GManager.SetReadOnly(STR_KEY,true);

			return true;
		}

		/// <summary>
		/// Collects the keys of grid rows top through bottom and deletes all of them with one
		/// DelMesh call. One key that cannot be parsed aborts the whole range before any database
		/// call.
		/// </summary>
		private bool OnDeleteRecord(int top, int bottom)
		{
            DBAdapter dock = DBAdapter.GetDocPoint();
			if(!dock.isConnectDB())
				return false;

            // One slot per selected row, inclusive of both ends. For example, top 3 and bottom 5
            // gives 3 slots. Saved keys fill them from slot 0, and the array is then cut to the
            // number of saved keys.
            uint[] nKeys = new uint[bottom - top + 1];
            int nSaved = 0;
            for (int i = top; i < bottom + 1; i++)
			{
				object oKey = GManager.GetDataValue(i, STR_KEY);
                // A row with no key was never saved to the database. It is skipped, so the grid
                // drops it without any database call while the other rows in the range are still
                // deleted.
                if (oKey == DBNull.Value)
					continue;

				if(!uint.TryParse(oKey.ToString(), out nKeys[nSaved]))
					return false;
				nSaved++;
			}

            Array.Resize(ref nKeys, nSaved);
            if (nSaved == 0)
                return true;

            bool bResult = false;
            try
            {
                LockIgnore();
                // All saved keys go in one call, made under the ignore lock so the form does not
                // react to its own deletes.
                bResult = dock.meshAdapter.DelMesh(nKeys);
            }
            finally
            {
                UnLockIgnore();
            }

            if (!bResult)
				return false;

			return true;
		}

		/// <summary>
		/// Loads the stored mesh first so fields other than name and color keep their database
		/// values, then overwrites those two from grid columns 2 and 3 and saves.
		/// </summary>
		private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
		{
            // db open
            DBAdapter dock = DBAdapter.GetDocPoint();
			if(!dock.isConnectDB())
				return false;

            T_MESH_CS eMesh = new T_MESH_CS();

            object oKey = GManager.GetDataValue(rowIndex, STR_KEY);
            if (oKey == DBNull.Value)
            {
                EmptyDataErrorMessage(STR_KEY);
                return false;
            }
			else
            {
                // A direct unbox, valid because the key column is typed uint.
                uint nKey = (uint)oKey;
                dock.meshAdapter.GetMesh(nKey, eMesh);
            }

			object oNode = GManager.GetDataValue(rowIndex, 2);
			if (oNode == DBNull.Value)
			{
				EmptyDataErrorMessage(STR_NAME);
				return false;
			}
			else
            {
                eMesh.strName = oNode.ToString();
            }

            oNode = GManager.GetDataValue(rowIndex, 3);
            if (oNode == DBNull.Value)
            {
                EmptyDataErrorMessage(STR_COLOR);
                return false;
            }
            else
            {
                // The color column is typed uint, so the cell value unboxes directly.
                eMesh.nFaceColor = (uint)oNode;
            }

            bool bResult = false;
            try
            {
                LockIgnore();
                // The same key read at the start is passed again and cast from the boxed cell
                // value.
                bResult = dock.meshAdapter.ModifyMesh((uint)oKey, eMesh);
            }
            finally
            {
                UnLockIgnore();
            }

            if (!bResult)
				return false;

			return true;
		}

		private void OnValidateError(MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo)
		{	        
            // Error display is handed to the shared PreGridMsg instance together with this grid's
            // manager.
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);	
		}

        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            // Pasting into this grid is refused with a message, and no rows are created from the
            // clipboard table.
            MessageBox.Show(TM._LS("IDS_CMD_MESHSET_ERR_PASTE"), DBAdapter.GetProductName());
            return true;
        }

        private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
        }

        /// <summary>
        /// When editing starts on the append row, the adapter suggests a color and it is written
        /// into grid column 3 before the user types a name. That satisfies the not-null rule on
        /// that column and gives OnInsertRecord a parseable color.
        /// </summary>
        private bool OnAppendRow(int rowIndex, int colIndex)
        {
            // DB open
            DBAdapter dock = DBAdapter.GetDocPoint();
            if (!dock.isConnectDB())
                return false;

            _uLineColor = 0;
            uint nUseColor = 0;
            // Both values are passed by reference, and _uLineColor is reset to 0 before the call.
            dock.meshAdapter.GetMeshNewColor(ref _uLineColor, ref nUseColor);
            Color nColor = DBAdapter.ConvertColor(nUseColor);

            GManager.SetDataValue(rowIndex, 3, nUseColor);
            return true;
        }
        #endregion

        #region button event

        /// <summary>
        /// Sets Cancel explicitly before closing; the designer also gives btnClose the Cancel
        /// dialog result.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
			this.DialogResult = DialogResult.Cancel;
			this.Close();		
		}

        /// <summary>
        /// Opens the multiple-set form modally with type 0, centered, and disposes it once it
        /// closes.
        /// </summary>
        private void btnCreateMulty_Click(object sender, System.EventArgs e)
        {
            CreateMultipleSet frmCMS = new CreateMultipleSet();
            frmCMS.SetType(0);
            frmCMS.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false);
            frmCMS.ShowDialog();
            frmCMS.Dispose();
        }
		#endregion

        // Online help
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Online help is forwarded only when the database is connected and the main form
            // exists.
            DBAdapter dock = DBAdapter.GetDocPoint();
            if (dock.isConnectDB() == false)
                return;

            FormMainBase mainForm = dock.CtrlManager.FormMain;
            if (mainForm != null)
                mainForm.ExecuteOnlineHelp(sender, hlpevent);
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the button, group and form texts set here are replaced by ApplyLanguage
        /// in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.panelEx1 = new BCGSoft.Controls.Shared.PanelEx();
            this.edgMeshSetGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCreateMulty = new System.Windows.Forms.Button();
            this.grpSetName = new System.Windows.Forms.GroupBox();
            this.panelEx1.SuspendLayout();
            this.grpSetName.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.edgMeshSetGrid);
            this.panelEx1.Location = new System.Drawing.Point(6, 20);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(305, 330);
            this.panelEx1.TabIndex = 5;
            // 
            // edgMeshSetGrid
            // 
            this.edgMeshSetGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "NORBEVIA Header";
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
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.edgMeshSetGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.edgMeshSetGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgMeshSetGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgMeshSetGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.Down;
            this.edgMeshSetGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgMeshSetGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Shared;
            this.edgMeshSetGrid.Location = new System.Drawing.Point(0, 0);
            this.edgMeshSetGrid.Name = "edgMeshSetGrid";
            this.edgMeshSetGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgMeshSetGrid.Size = new System.Drawing.Size(305, 330);
            this.edgMeshSetGrid.TabIndex = 0;
            this.edgMeshSetGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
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
            this.btnCreateMulty.Location = new System.Drawing.Point(13, 376);
            this.btnCreateMulty.Name = "btnCreateMulty";
            this.btnCreateMulty.Size = new System.Drawing.Size(205, 23);
            this.btnCreateMulty.TabIndex = 1;
            this.btnCreateMulty.Text = "복수개의 요소망세트 생성 ...";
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
            this.grpSetName.Text = "요소망세트";
            // 
            // MeshSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(341, 411);
            this.Controls.Add(this.grpSetName);
            this.Controls.Add(this.btnCreateMulty);
            this.Controls.Add(this.btnClose);
            this.Name = "MeshSet";
            this.Text = "요소망세트 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.grpSetName.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
