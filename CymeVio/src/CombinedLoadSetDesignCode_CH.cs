/*
 * Dialog that edits load-combination factor tables for three design codes, keyed 2, 3 and 4 in the
 * combo box, and writes them to the model as combined load sets. Six grids back six tab pages:
 * code 2 shows two pages, code 3 one and code 4 three, and the combo handler swaps which pages are
 * present. Each grid row holds a name and factor columns, and the _aStrCol and _aCol arrays map
 * those columns to dFactor slots both when Generate fills the grids and when Dlg2Data reads them
 * back into the _cmbl lists. Add and Replace send the chosen code's lists to the load adapter and
 * close the dialog on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using GTS2D_adp;

namespace CymeVio
{
	public class CombinedLoadSetDesignCode_CH : GTS2D_adp.SFormBase
	{
		#region GridManager (Properties)
		/// <summary>
		/// Each manager is taken from its grid control in the constructor and is not reassigned by
		/// this class afterwards; the properties only expose it.
		/// </summary>
		GridPreManager _LBCMGridManager = null;
		public GridPreManager LBCMGridManager
		{
			get { return _LBCMGridManager; }
			set { _LBCMGridManager = value; }
		}

		GridPreManager _SUSMGridManager = null;
		public GridPreManager SUSMGridManager
		{
			get { return _SUSMGridManager; }
			set { _SUSMGridManager = value; }
		}

		GridPreManager _OPPMGridManager = null;
		public GridPreManager OPPMGridManager
		{
			get { return _OPPMGridManager; }
			set { _OPPMGridManager = value; }
		}

		GridPreManager _CHPMGridManager = null;
		public GridPreManager CHPMGridManager
		{
			get { return _CHPMGridManager; }
			set { _CHPMGridManager = value; }
		}

		GridPreManager _CSPMGridManager = null;
		public GridPreManager CSPMGridManager
		{
			get { return _CSPMGridManager; }
			set { _CSPMGridManager = value; }
		}

		GridPreManager _BSLMGridManager = null;
		public GridPreManager BSLMGridManager
		{
			get { return _BSLMGridManager; }
			set { _BSLMGridManager = value; }
		}

		/// <summary>
		/// The grid that the shared validation and paste callbacks act on. It stays null until
		/// Data2Dlg points it at the LBCM grid.
		/// </summary>
		GridPreManager _curGridManager = null;
		#endregion

		/// <summary>
		/// One list per grid, filled either from the model by Generate or from the grid by
		/// Dlg2Data. Add and Replace send only the lists of the chosen code.
		/// </summary>
		List<gdbAdapter.T_CMBL_CS> _cmblLBCM = new List<gdbAdapter.T_CMBL_CS>();
		List<gdbAdapter.T_CMBL_CS> _cmblSUSM = new List<gdbAdapter.T_CMBL_CS>();
		List<gdbAdapter.T_CMBL_CS> _cmblOPPM = new List<gdbAdapter.T_CMBL_CS>();
		List<gdbAdapter.T_CMBL_CS> _cmblCHPM = new List<gdbAdapter.T_CMBL_CS>();
		List<gdbAdapter.T_CMBL_CS> _cmblCSPM = new List<gdbAdapter.T_CMBL_CS>();
		List<gdbAdapter.T_CMBL_CS> _cmblBSLM = new List<gdbAdapter.T_CMBL_CS>();
		/// <summary>
		/// True while the form loads or the tab pages are being rebuilt; the tab handler skips its
		/// work while it is set.
		/// </summary>
		bool _bIgnore = false;

		/// <summary>
		/// The code read by the last Dlg2Data call, 0 until the first call; the Add handler
		/// branches on it.
		/// </summary>
		uint _nDesignCode = 0;
		/// <summary>
		/// Each header array lists the name column and then one label per factor column. The
		/// matching _aCol array gives the dFactor slot for each factor column, in the same order.
		/// Header entry k (k &gt;= 1) pairs with _aCol entry k-1, so each header array is always
		/// one longer than its index array. For example, JTG header 1 "SW" pairs with _aCol_JTG[0],
		/// which is 14, so its value goes to dFactor[14].
		/// </summary>
		readonly string[] _aStrCol_JTG = { TM._LS("IDS_NAME"), "SW", "DL", "RP", "EP", "HVL", "TLL", "AFP", "CL", "TE", "EE", "RI", "SE", "FF"};
		readonly string[] _aStrCol_TB = { TM._LS("IDS_NAME"), "SW", "EP", "RP" };
		readonly string[] _aStrCol_SL = { TM._LS("IDS_NAME"), "SW", "RP", "IWP", "EWP", "GP" };
		/// <summary>
		/// Entries must stay aligned with the labels above. Reordering one array without the other
		/// silently writes factors into the wrong load slots, both when reading the grid and when
		/// filling it.
		/// </summary>
		readonly int[] _aCol_JTG = { 14, 1, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25 };
		/// <summary>
		/// TB maps its columns as SW to slot 14, EP to slot 16 and RP to slot 15.
		/// </summary>
		readonly int[] _aCol_TB = { 14, 16, 15 };
		/// <summary>
		/// SL maps its columns as SW to 14, RP to 15, IWP to 26, EWP to 27 and GP to 28.
		/// </summary>
		readonly int[] _aCol_SL = { 14, 15, 26, 27, 28 };

		#region Constructor
		/// <summary>
		/// InitializeTable reads the grid managers, so the six assignments must come before it.
		/// ApplyLanguage can run earlier because it touches only captions.
		/// </summary>
		public CombinedLoadSetDesignCode_CH()
		{
			InitializeComponent();
			ApplyLanguage();

			LBCMGridManager = this.gridLBCM.GridManager;
			SUSMGridManager = this.gridSUSM.GridManager;
			OPPMGridManager = this.gridOPPM.GridManager;
			CHPMGridManager = this.gridCHPM.GridManager;
			CSPMGridManager = this.gridCSPM.GridManager;
			BSLMGridManager = this.gridBSLM.GridManager;

			InitializeTable();
		}
		#endregion

		#region Overrides
		protected override void ApplyLanguage()
		{
			this.label2.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD_CODE");
			this.btnGenerate.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD_CREAT");
			this.tabPageLBCM.Text = TM._LS("IDS_CMD_COMBLSET_LBCM");
			this.tabPageSUSM.Text = TM._LS("IDS_CMD_COMBLSET_SUSM");
			this.tabPageOPPM.Text = TM._LS("IDS_CMD_COMBLSET_OPPM");
			this.tabPageCHPM.Text = TM._LS("IDS_CMD_COMBLSET_CHPM");
			this.tabPageCSPM.Text = TM._LS("IDS_CMD_COMBLSET_CSPM");
			this.tabPageBSLM.Text = TM._LS("IDS_CMD_COMBLSET_BSLM");
			this.groupBox1.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD");
			this.btnAdd.Text = TM._LS("IDS_ADD");
			this.btnReplace.Text = TM._LS("IDS_CMD_COMBLSET_REPLACE");
			this.btnClose.Text = TM._LS("IDS_CLOSE");
			this.Text = TM._LS("IDS_CMD_COMBLSET_AUTO");
		}

		/// <summary>
		/// Keys 2 to 4 are the only codes the handlers branch on. Any other key makes Dlg2Data
		/// return false, and Add, Replace and Generate then do nothing.
		/// </summary>
		public override void InitCtrls()
		{
			this.cmbDesignCode.ResetItem();
			this.cmbDesignCode.AddItem(2, TM._LSX("JTG D70-2004"));
			this.cmbDesignCode.AddItem(3, TM._LSX("TB10003-2005"));
			this.cmbDesignCode.AddItem(4, TM._LSX("SL279-2002"));
		}

		public override void Data2Dlg()
		{
			// The LBCM grid is set as current to match the first page shown for key 2.
			this.cmbDesignCode.SetCurrentSelByKey(2);
			_curGridManager = LBCMGridManager;
		}

		GridPreManager GetCurrentGridManager()
		{
			// Returns null if no listed tab is selected. Dlg2Data assumes a grid is always
			// visible.
			GridPreManager gridManager = null;
			if (this.tabCMBL.SelectedTab == this.tabPageLBCM)
				gridManager = LBCMGridManager;	
			else if (this.tabCMBL.SelectedTab == this.tabPageSUSM)
				gridManager = SUSMGridManager;
			else if (this.tabCMBL.SelectedTab == this.tabPageOPPM)
				gridManager = OPPMGridManager;
			else if (this.tabCMBL.SelectedTab == this.tabPageCHPM)
				gridManager = CHPMGridManager;
			else if (this.tabCMBL.SelectedTab == this.tabPageCSPM)
				gridManager = CSPMGridManager;
			else if (this.tabCMBL.SelectedTab == this.tabPageBSLM)
				gridManager = BSLMGridManager;
			return gridManager;
		}

		public override bool Dlg2Data()
		{
			// Only the visible grid can hold an open edit, so only that grid is committed, while
			// the read below covers every grid of the chosen code.
			GridPreManager gridManager = GetCurrentGridManager();
			// An open cell edit is committed first. Otherwise the value being typed is not yet in
			// the table and would be missed by the read below.
			if (gridManager.IsEditing() == true)
			{
				if (! gridManager.SaveCurrentEditing())
					return false;
			}

			// The chosen code is stored so the Add handler can pick the matching table set after
			// this returns.
			_nDesignCode = this.cmbDesignCode.GetCurSelKey();
			// Each code reads only its own grids into its own lists; the lists of the other codes
			// keep whatever they held before.
			if (_nDesignCode == 2u)
				return GridGetDataValue_JTG(ref _cmblLBCM, ref _cmblSUSM);
			else if (_nDesignCode == 3u)
				return GridGetDataValue_TB(ref _cmblBSLM);
			else if (_nDesignCode == 4u)
				return GridGetDataValue_SL(ref _cmblOPPM, ref _cmblCHPM, ref _cmblCSPM);
			else
				return false;
		}

		/// <summary>
		/// Clears and fills the given lists in place and never assigns new list objects, so the
		/// caller's fields end up holding the rows that were read.
		/// </summary>
		bool GridGetDataValue_JTG(ref List<gdbAdapter.T_CMBL_CS> LbcmList, ref List<gdbAdapter.T_CMBL_CS> SusmList)
		{
			LbcmList.Clear();
			// Grid row 0 is the header, so data rows start at 1. Grid column 1 holds the name and
			// factor columns start at 2, hence c + 1. For example, c = 1 reads grid column 2
			// ("SW") and stores it in dFactor[_aCol_JTG[0]], which is dFactor[14].
			for (int r = 1; r < LBCMGridManager.GetRowCount(); r++)
			{
				gdbAdapter.T_CMBL_CS sWeight = new gdbAdapter.T_CMBL_CS();
				// If the name cell holds DBNull, ToString gives an empty string, so a blank name
				// does not end the read the way a blank factor cell does.
				sWeight.strName = LBCMGridManager.GetDataValue(r, 1).ToString();
				// Slot 0 is not mapped to any column, so it is set to zero explicitly for every
				// row.
				sWeight.dFactor[0] = 0;
				// i walks _aCol_JTG in step with c and always equals c - 1.
				int i = 0;
				for (int c = 1; c <= _aCol_JTG.Length; c++)
				{
					object value = LBCMGridManager.GetDataValue(r, c + 1);
					// The first empty or non-numeric cell ends the read with false. Rows read
					// before that point remain in the list, because the list was cleared at the
					// start.
					if (DBNull.Value.Equals(value))
						return false;
					double val = 0;
					// TryParse follows the current culture, so the decimal separator expected in a
					// cell depends on the system settings.
					if (false == Double.TryParse(value.ToString(), out val))
						return false;
					sWeight.dFactor[_aCol_JTG[i++]] = val;
				}
				// A row is added only after all of its factor cells have parsed, so a failed row
				// is never half stored.
				LbcmList.Add(sWeight);
			}

			// The second JTG table uses the same column layout and slot mapping as the first.
			SusmList.Clear();
			for (int r = 1; r < SUSMGridManager.GetRowCount(); r++)
			{
				gdbAdapter.T_CMBL_CS sWeight = new gdbAdapter.T_CMBL_CS();
				sWeight.strName = SUSMGridManager.GetDataValue(r, 1).ToString();
				sWeight.dFactor[0] = 0;
				int i = 0;
				for (int c = 1; c <= _aCol_JTG.Length; c++)
				{
					object value = SUSMGridManager.GetDataValue(r, c + 1);
					if (DBNull.Value.Equals(value))
						return false;
					double val = 0;
					if (false == Double.TryParse(value.ToString(), out val))
						return false;
					sWeight.dFactor[_aCol_JTG[i++]] = val;
				}
				SusmList.Add(sWeight);
			}
			// Reached only when every row of both tables has parsed.
			return true;
		}

		bool GridGetDataValue_TB(ref List<gdbAdapter.T_CMBL_CS> cmblList)
		{
			cmblList.Clear();
			// TB has a single table. Its three factor columns map through _aCol_TB.
			for (int r = 1; r < _BSLMGridManager.GetRowCount(); r++)
			{
				gdbAdapter.T_CMBL_CS sWeight = new gdbAdapter.T_CMBL_CS();
				sWeight.strName = _BSLMGridManager.GetDataValue(r, 1).ToString();
				sWeight.dFactor[0] = 0;
				int i = 0;
				for (int c = 1; c <= _aCol_TB.Length; c++)
				{
					object value = _BSLMGridManager.GetDataValue(r, c + 1);
					if (DBNull.Value.Equals(value))
						return false;
					double val = 0;
					if (false == Double.TryParse(value.ToString(), out val))
						return false;
					sWeight.dFactor[_aCol_TB[i++]] = val;
				}
				cmblList.Add(sWeight);
			}
			return true;
		}

		bool GridGetDataValue_SL(ref List<gdbAdapter.T_CMBL_CS> OppmList, ref List<gdbAdapter.T_CMBL_CS> ChpmList, ref List<gdbAdapter.T_CMBL_CS> CspmList)
		{
			// If this table fails, the CHPM and CSPM lists are not cleared and keep their earlier
			// rows.
			OppmList.Clear();
			// The three SL tables share one column layout. Each is read in full before the next,
			// and any invalid cell stops all of them.
			for (int r = 1; r < _OPPMGridManager.GetRowCount(); r++)
			{
				gdbAdapter.T_CMBL_CS sWeight = new gdbAdapter.T_CMBL_CS();
				sWeight.strName = _OPPMGridManager.GetDataValue(r, 1).ToString();
				sWeight.dFactor[0] = 0;
				int i = 0;
				for (int c = 1; c <= _aCol_SL.Length; c++)
				{
					object value = _OPPMGridManager.GetDataValue(r, c + 1);
					if (DBNull.Value.Equals(value))
						return false;
					double val = 0;
					if (false == Double.TryParse(value.ToString(), out val))
						return false;
					sWeight.dFactor[_aCol_SL[i++]] = val;
				}
				OppmList.Add(sWeight);
			}

			ChpmList.Clear();
			// For one SL row, grid columns 2 to 6 go in order to dFactor slots 14, 15, 26, 27 and
			// 28.
			for (int r = 1; r < _CHPMGridManager.GetRowCount(); r++)
			{
				gdbAdapter.T_CMBL_CS sWeight = new gdbAdapter.T_CMBL_CS();
				sWeight.strName = _CHPMGridManager.GetDataValue(r, 1).ToString();
				sWeight.dFactor[0] = 0;
				int i = 0;
				for (int c = 1; c <= _aCol_SL.Length; c++)
				{
					object value = _CHPMGridManager.GetDataValue(r, c + 1);
					if (DBNull.Value.Equals(value))
						return false;
					double val = 0;
					if (false == Double.TryParse(value.ToString(), out val))
						return false;
					sWeight.dFactor[_aCol_SL[i++]] = val;
				}
				ChpmList.Add(sWeight);
			}

			CspmList.Clear();
			for (int r = 1; r < _CSPMGridManager.GetRowCount(); r++)
			{
				gdbAdapter.T_CMBL_CS sWeight = new gdbAdapter.T_CMBL_CS();
				sWeight.strName = _CSPMGridManager.GetDataValue(r, 1).ToString();
				sWeight.dFactor[0] = 0;
				int i = 0;
				for (int c = 1; c <= _aCol_SL.Length; c++)
				{
					object value = _CSPMGridManager.GetDataValue(r, c + 1);
					if (DBNull.Value.Equals(value))
						return false;
					double val = 0;
					if (false == Double.TryParse(value.ToString(), out val))
						return false;
					sWeight.dFactor[_aCol_SL[i++]] = val;
				}
				CspmList.Add(sWeight);
			}
			// Reached only when all three SL tables have parsed in full.
			return true;
		}
		#endregion

		#region Grid Definition
		/// <summary>
		/// Every grid gets its schema here, including those on pages hidden for the current code.
		/// The combo handler only swaps pages afterwards and does not rebuild tables.
		/// </summary>
		public void InitializeTable()
		{
			InitializeTable_JTG(LBCMGridManager);
			InitializeTable_JTG(SUSMGridManager);
			InitializeTable_TB(BSLMGridManager);
			InitializeTable_SL(OPPMGridManager);
			InitializeTable_SL(CHPMGridManager);
			InitializeTable_SL(CSPMGridManager);
		}

		void InitializeTable_JTG(GridPreManager GManager)
		{
			// Set Properties
			GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
			GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
			GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
			GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
			GManager.AllowDragSelectedCols(false);
			GManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

			SetTableData_JTG(GManager);

			List<Syncfusion.Windows.Forms.Grid.GridColWidth> lstColWidth = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();
			// Column 0 is the row header and column 1 the name. The remaining columns get a
			// uniform narrow width. Resizing and column dragging are turned off above, so these
			// widths stay as set.
			lstColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));
			lstColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 85));
			int c = 2; 
			for (; c < _aStrCol_JTG.Length; c++)
				lstColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(c, 55));
			GManager.SetColWidthInfo(lstColWidth);

			List<Syncfusion.Windows.Forms.Grid.GridRowHeight> lstRowHeight = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();
			// Only the header row gets a height of 30; the data rows keep the grid's default
			// height.
			lstRowHeight.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 30));
			GManager.SetRowHeightInfo(lstRowHeight);
		}

		void InitializeTable_TB(GridPreManager GManager)
		{
			// Set Properties
			GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
			GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
			GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
			GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
			GManager.AllowDragSelectedCols(false);
			GManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

			SetTableData_TB(GManager);

			List<Syncfusion.Windows.Forms.Grid.GridColWidth> lstColWidth = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();
			lstColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));
			lstColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 85));
			int c = 2;
			for (; c < _aStrCol_TB.Length; c++)
				lstColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(c, 55));
			GManager.SetColWidthInfo(lstColWidth);

			List<Syncfusion.Windows.Forms.Grid.GridRowHeight> lstRowHeight = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();
			lstRowHeight.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 30));
			GManager.SetRowHeightInfo(lstRowHeight);
		}

		void InitializeTable_SL(GridPreManager GManager)
		{
			// Set Properties
			GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
			GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
			GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
			GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
			GManager.AllowDragSelectedCols(false);
			GManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

			SetTableData_SL(GManager);

			List<Syncfusion.Windows.Forms.Grid.GridColWidth> lstColWidth = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();
			lstColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));
			lstColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 85));
			int c = 2;
			for (; c < _aStrCol_SL.Length; c++)
				lstColWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(c, 55));
			GManager.SetColWidthInfo(lstColWidth);

			List<Syncfusion.Windows.Forms.Grid.GridRowHeight> lstRowHeight = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();
			lstRowHeight.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 30));
			GManager.SetRowHeightInfo(lstRowHeight);
		}

		/// <summary>
		/// Builds only the schema. Rows come later from InitGrid_JTG or from user entry in the
		/// grid.
		/// </summary>
		void SetTableData_JTG(GridPreManager GManager)
		{
			// Set Table Data
			DataTable dt = new DataTable("JTG");
			DataColumn dtc = dt.Columns.Add(_aStrCol_JTG[0]);
			dtc.DataType = System.Type.GetType("System.String");
			dtc.AllowDBNull = false;
			// Names must be unique and non-null, so a duplicate combination name is rejected by
			// the DataTable. Factor columns default to 0.0 for new rows.
			dtc.Unique = true;
			dtc.DefaultValue = string.Empty;
			// The loop starts at 1 because entry 0, the name, was added above as a string column;
			// a JTG table ends up with 14 columns.
			for (int i = 1; i < _aStrCol_JTG.Length; i++)
			{
				dtc = dt.Columns.Add(_aStrCol_JTG[i]);
				dtc.DataType = System.Type.GetType("System.Double");
				dtc.AllowDBNull = false;
				dtc.DefaultValue = 0.0;
			}
			GManager.SetDataTable(dt);
		}

		/// <summary>
		/// Same pattern as the JTG schema with four columns: the name, SW, EP and RP.
		/// </summary>
		void SetTableData_TB(GridPreManager GManager)
		{
			// Set Table Data
			DataTable dt = new DataTable("TB");
			DataColumn dtc = dt.Columns.Add(_aStrCol_TB[0]);
			dtc.DataType = System.Type.GetType("System.String");
			dtc.AllowDBNull = false;
			dtc.Unique = true;
			dtc.DefaultValue = string.Empty;
			for (int i = 1; i < _aStrCol_TB.Length; i++)
			{
				dtc = dt.Columns.Add(_aStrCol_TB[i]);
				dtc.DataType = System.Type.GetType("System.Double");
				dtc.AllowDBNull = false;
				dtc.DefaultValue = 0.0;
			}
			GManager.SetDataTable(dt);
		}

		/// <summary>
		/// Same pattern with six columns: the name and five factors.
		/// </summary>
		void SetTableData_SL(GridPreManager GManager)
		{
			// Set Table Data
			DataTable dt = new DataTable("SL");
			DataColumn dtc = dt.Columns.Add(_aStrCol_SL[0]);
			dtc.DataType = System.Type.GetType("System.String");
			dtc.AllowDBNull = false;
			dtc.Unique = true;
			dtc.DefaultValue = string.Empty;
			for (int i = 1; i < _aStrCol_SL.Length; i++)
			{
				dtc = dt.Columns.Add(_aStrCol_SL[i]);
				dtc.DataType = System.Type.GetType("System.Double");
				dtc.AllowDBNull = false;
				dtc.DefaultValue = 0.0;
			}
			GManager.SetDataTable(dt);
		}

		/// <summary>
		/// Rebuilds the grid's existing table from the list, taking each factor from its dFactor
		/// slot through _aCol_JTG, the reverse of GridGetDataValue_JTG. For example, _aCol_JTG[1]
		/// is 1, so dFactor[1] lands in table column 2, DL.
		/// </summary>
		void InitGrid_JTG(GridPreManager GManager, List<gdbAdapter.T_CMBL_CS> lstCmbl)
		{
			DataTable dt = GManager.GetDataTable();

			// Initialize Begin
			GManager.BeginUpdate();

			// Clearing first means that Generate discards any rows typed by hand in this grid.
			dt.Clear();

			for (int i = 0; i < lstCmbl.Count; i++)
			{
				DataRow dr = dt.NewRow();
				dr[0] = lstCmbl[i].strName;
				for (int j = 0; j < _aCol_JTG.Length; j++)
					dr[j + 1] = lstCmbl[i].dFactor[_aCol_JTG[j]];
				// The name column is unique, so a repeated name in the list makes Rows.Add throw a
				// ConstraintException.
				dt.Rows.Add(dr);
			}

			// The filled table is handed back while updates are suspended, and Refresh then
			// redraws the grid once.
			GManager.ResetDataTable(dt, false);

			GManager.EndUpdate();
			GManager.Refresh();
		}

		void InitGrid_TB(GridPreManager GManager, List<gdbAdapter.T_CMBL_CS> lstCmbl)
		{
			DataTable dt = GManager.GetDataTable();

			// Initialize Begin
			GManager.BeginUpdate();

			dt.Clear();

			for (int i = 0; i < lstCmbl.Count; i++)
			{
				DataRow dr = dt.NewRow();
				// For TB, _aCol_TB[1] is 16, so dFactor[16] lands in table column 2, EP.
				dr[0] = lstCmbl[i].strName;
				for (int j = 0; j < _aCol_TB.Length; j++)
					dr[j + 1] = lstCmbl[i].dFactor[_aCol_TB[j]];
				dt.Rows.Add(dr);
			}

			GManager.ResetDataTable(dt, false);

			GManager.EndUpdate();
			GManager.Refresh();
		}

		void InitGrid_SL(GridPreManager GManager, List<gdbAdapter.T_CMBL_CS> lstCmbl)
		{
			DataTable dt = GManager.GetDataTable();

			// Initialize Begin
			GManager.BeginUpdate();

			dt.Clear();

			for (int i = 0; i < lstCmbl.Count; i++)
			{
				DataRow dr = dt.NewRow();
				dr[0] = lstCmbl[i].strName;
				for (int j = 0; j < _aCol_SL.Length; j++)
					dr[j + 1] = lstCmbl[i].dFactor[_aCol_SL[j]];
				dt.Rows.Add(dr);
			}

			GManager.ResetDataTable(dt, false);

			GManager.EndUpdate();
			GManager.Refresh();
		}
		#endregion

		#region GridManager Callbacks
		/// <summary>
		/// Errors from any grid are shown against _curGridManager, the grid on the visible tab.
		/// </summary>
		void OnValidateError(GridValidateErrorInfo errorInfo)
		{
			PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, _curGridManager);
		}

		bool OnInsertRecord(int rowIndex)
		{
			// Validation runs against _curGridManager, which the tab handler keeps pointing at the
			// visible grid. That is why a single set of callbacks is shared by all six grids.
			GridValidateErrorInfo vErrorInfo = _curGridManager.ValidateRowValues(rowIndex);
			if (vErrorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
			{
				PreGridMsg.GetInstance().DisplayErrorMessage(vErrorInfo, _curGridManager);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs the same row check as OnInsertRecord; DBKeyPrevious plays no part in it.
		/// </summary>
		bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
		{
			GridValidateErrorInfo vErrorInfo = _curGridManager.ValidateRowValues(rowIndex);
			if (vErrorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
			{
				PreGridMsg.GetInstance().DisplayErrorMessage(vErrorInfo, _curGridManager);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the first column of the pasted table is used. Every value is checked as numeric
		/// before anything is written, so a bad value rejects the paste before any cell changes.
		/// </summary>
		bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
		{
			int nRow = dt.Rows.Count;
			int nCol = dt.Columns.Count;
			// On the new-record row, a paste is accepted only when it starts at column 1, and each
			// pasted row becomes a separate inserted record.
			if (_curGridManager.IsAddNew())
			{
				// Grid column 1 is the name column, which is table column 0, where the values go
				// below.
				if (colIndex != 1)
					return false;

				object value;
				double val;
				for (int r = 0; r < nRow; r++)
				{
					value = dt.Rows[r][0];
					if (DBNull.Value.Equals(value))
						return false;
					if (false == Double.TryParse(value.ToString(), out val))
						return false;
				}

				_curGridManager.BeginUpdate();
				for (int r = 0; r < nRow; r++)
				{
					// Each pasted value goes into column 0 of a new row, so one pasted row becomes
					// one inserted record.
					DataRow newRow = _curGridManager.GetNewRow();
					newRow[0] = dt.Rows[r][0];
					
					// A failed insert stops the paste, but rows inserted before it remain in the
					// grid.
					if (false == _curGridManager.InsertRecord(newRow))
					{
						_curGridManager.EndUpdate();
						return false;
					}
				}
				_curGridManager.EndUpdate();
			}
			else
			{
				object value;
				double val;
				for (int r = 0; r < nRow; r++)
				{
					value = dt.Rows[r][0];
					if (DBNull.Value.Equals(value))
						return false;
					if (false == Double.TryParse(value.ToString(), out val))
						return false;

				}

				_curGridManager.BeginUpdate();
				DataTable dtTarget = _curGridManager.GetDataTable();
				// Grid indices are one past table indices because of the header row and header
				// column. For example, a paste at rowIndex 3, colIndex 2 writes its first value to
				// dtTarget.Rows[2][1] and continues downward.
				for (int r = 0; r < nRow && rowIndex - 1 + r < dtTarget.Rows.Count; r++)
				{
					// Values past the end of the table are dropped rather than added. With 5 table
					// rows and 4 pasted values at rowIndex 4, writes go to indices 3 and 4 only.
					dtTarget.Rows[rowIndex - 1 + r][colIndex - 1] = dt.Rows[r][0];
				}
				_curGridManager.EndUpdate();
			}
			// Refresh runs on both paths before the paste is reported as handled.
			_curGridManager.Refresh();
			return true;
		}
		#endregion

		#region Event Handlers
		void OnLoadForm(object sender, EventArgs e)
		{
			// Controls are populated with tab events suppressed. Because of that, Data2Dlg must
			// set _curGridManager itself.
			_bIgnore = true;
			InitCtrls();
			Data2Dlg();
			_bIgnore = false;
		}

		private void cmbDesignCode_SelectedIndexChanged(object sender, System.EventArgs e)
		{//설계코드 바뀔 때
			// Clearing the pages raises the tab SelectedIndexChanged event. _bIgnore suppresses it
			// so no grid is chosen while the tab control is empty.
			_bIgnore = true;
			// TabPages.Clear removes the pages without disposing them, and they are added back
			// below, so their grids keep their rows across code switches.
			this.tabCMBL.TabPages.Clear();
			_bIgnore = false;

			// A key other than 2 to 4 leaves the tab control with no pages.
			uint uiDesignCode = this.cmbDesignCode.GetCurSelKey();
			if (uiDesignCode == 2u)
			{
				this.tabCMBL.TabPages.Add(tabPageLBCM);
				this.tabCMBL.TabPages.Add(tabPageSUSM);
				// Setting SelectedTab after _bIgnore is reset lets the tab handler point
				// _curGridManager at the first page of the new code.
				this.tabCMBL.SelectedTab = tabPageLBCM;
			}
			else if (uiDesignCode == 3u)
			{
				this.tabCMBL.TabPages.Add(tabPageBSLM);
				this.tabCMBL.SelectedTab = tabPageBSLM;
			}
			else if (uiDesignCode == 4u)
			{
				this.tabCMBL.TabPages.Add(tabPageOPPM);
				this.tabCMBL.TabPages.Add(tabPageCHPM);
				this.tabCMBL.TabPages.Add(tabPageCSPM);
				this.tabCMBL.SelectedTab = tabPageOPPM;
			}
		}

		private void OnClickedBtnLoadType(object sender, System.EventArgs e)
		{
			// The load type manager is shown modally over this dialog and disposed explicitly
			// after it closes.
			LoadTypeManager ltm = new LoadTypeManager();
			ltm.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN);
			ltm.ShowDialog(this);
			ltm.Dispose();
		}

		/// <summary>
		/// Add checks the connection before Dlg2Data, while Replace checks it after; in both, a
		/// missing document stops the handler before any write.
		/// </summary>
		void OnClickedBtnAdd(object sender, System.EventArgs e)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (db.isConnectDB() == false)
				return;

			bool bAdd = false;
			if (!Dlg2Data())
				return;
			if (_nDesignCode == 2u)
				bAdd = db.loadAdapter.MakeCombinedLset_JTG(_cmblLBCM, _cmblSUSM, false);
			else if (_nDesignCode == 3u)
				bAdd = db.loadAdapter.MakeCombinedLset_TB(_cmblBSLM, false);
			else if (_nDesignCode == 4u)
				bAdd = db.loadAdapter.MakeCombinedLset_SL(_cmblOPPM, _cmblCHPM, _cmblCSPM, false);

			// The dialog closes only when the model accepted the combinations. On failure it stays
			// open with the edits intact.
			if (bAdd == true)
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void OnClickedBtnReplace(object sender, System.EventArgs e)
		{
			if (!Dlg2Data())
				return;

			DBAdapter db = DBAdapter.GetDocPoint();
			if (db.isConnectDB() == false)
				return;

			bool bReplace = false;
			// Read again from the combo box; it matches the _nDesignCode that Dlg2Data has just
			// stored.
			uint nDesignCode = this.cmbDesignCode.GetCurSelKey();
			if (nDesignCode == 2u)
				bReplace = db.loadAdapter.MakeCombinedLset_JTG(_cmblLBCM, _cmblSUSM, true);
			else if (nDesignCode == 3u)
				bReplace = db.loadAdapter.MakeCombinedLset_TB(_cmblBSLM, true);
			else if (nDesignCode == 4u)
				bReplace = db.loadAdapter.MakeCombinedLset_SL(_cmblOPPM, _cmblCHPM, _cmblCSPM, true);

			if (bReplace == true)
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void OnClickedBtnClose(object sender, System.EventArgs e)
		{
			// Closes without writing anything; the lists and grids are left as they are.
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Uses the same page-to-grid mapping as GetCurrentGridManager but stores the result. A
		/// selection that matches none of the pages keeps the previous grid.
		/// </summary>
		void OnSelectedIndexChangedTab(object sender, System.EventArgs e)
		{
			// Ignored while tabs are being rebuilt, so a transient selection does not change the
			// grid the callbacks use.
			if (_bIgnore == true)
				return;

			if (this.tabCMBL.SelectedTab == this.tabPageLBCM)
				_curGridManager = _LBCMGridManager;
			else if (this.tabCMBL.SelectedTab == this.tabPageSUSM)
				_curGridManager = _SUSMGridManager;
			else if (this.tabCMBL.SelectedTab == this.tabPageBSLM)
				_curGridManager = _BSLMGridManager;
			else if (this.tabCMBL.SelectedTab == this.tabPageOPPM)
				_curGridManager = _OPPMGridManager;
			else if (this.tabCMBL.SelectedTab == this.tabPageCHPM)
				_curGridManager = _CHPMGridManager;
			else if (this.tabCMBL.SelectedTab == this.tabPageCSPM)
				_curGridManager = _CSPMGridManager;
		}

		void OnClickedBtnGenerateCMBL(object sender, System.EventArgs e)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (db.isConnectDB() == false)
				return;
			// Reads the default factor lists from the model into the same _cmbl lists that Add and
			// Replace send, then shows them in the chosen code's grids.
			uint uiDesignCode = this.cmbDesignCode.GetCurSelKey();
			if (uiDesignCode == 2u)
			{
				// The grids are refilled only when the default factors were fetched from the
				// model. On failure the grids keep their current contents.
				if (db.loadAdapter.GetCombinedLsetList_JTG(_cmblLBCM, _cmblSUSM))
				{
					InitGrid_JTG(LBCMGridManager, _cmblLBCM);
					InitGrid_JTG(SUSMGridManager, _cmblSUSM);
				}
			}
			else if (uiDesignCode == 3u)
			{
				if (db.loadAdapter.GetCombinedLsetList_TB(_cmblBSLM))
				{
					InitGrid_TB(BSLMGridManager, _cmblBSLM);
				}
			}
			else if (uiDesignCode == 4u)
			{
				if (db.loadAdapter.GetCombinedLsetList_SL(_cmblOPPM, _cmblCHPM, _cmblCSPM))
				{
					InitGrid_SL(OPPMGridManager, _cmblOPPM);
					InitGrid_SL(CHPMGridManager, _cmblCHPM);
					InitGrid_SL(CSPMGridManager, _cmblCSPM);
				}
			}
		}
		#endregion
		/// <summary>
		/// Help goes to the main window only when a document is connected and a main window exists;
		/// otherwise the request is ignored.
		/// </summary>
		void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (db.isConnectDB())
			{
				FormMainBase f = db.CtrlManager.FormMain;
				if (f != null)
				{
					f.ExecuteOnlineHelp(sender, hlpevent);
				}
			}
		}
#region designer 건드리지 마시오.
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnGenerate;
		private System.Windows.Forms.TabControl tabCMBL;
		private System.Windows.Forms.TabPage tabPageLBCM;
		private System.Windows.Forms.TabPage tabPageSUSM;
		private System.Windows.Forms.TabPage tabPageOPPM;
		private System.Windows.Forms.TabPage tabPageCHPM;
		private System.Windows.Forms.TabPage tabPageCSPM;
		private System.Windows.Forms.TabPage tabPageBSLM;
		private BCGSoft.Controls.Shared.PanelEx panelEx3;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent gridLBCM;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent midasGridPreComponent1;
		private System.Windows.Forms.GroupBox groupBox1;
		private BCGSoft.Controls.Shared.PanelEx panelEx4;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent midasGridPreComponent2;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent gridSUSM;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent gridOPPM;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent gridCHPM;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent gridCSPM;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent gridBSLM;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnReplace;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Holds the design-code items; GetCurSelKey returns the numeric key of the selected item,
		/// 2, 3 or 4 once InitCtrls has run.
		/// </summary>
		private MLib.MComboBoxStrNData cmbDesignCode;

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle9 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle10 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle16 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle17 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle18 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle19 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle20 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle21 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle22 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle23 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle24 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle25 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle27 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle28 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle29 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle30 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle31 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle32 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle33 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle34 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle35 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle36 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle37 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle38 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle39 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle40 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle41 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle42 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle43 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle44 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle45 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle46 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			this.label2 = new System.Windows.Forms.Label();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.tabCMBL = new System.Windows.Forms.TabControl();
			this.tabPageLBCM = new System.Windows.Forms.TabPage();
			this.gridLBCM = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.tabPageSUSM = new System.Windows.Forms.TabPage();
			this.gridSUSM = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.tabPageOPPM = new System.Windows.Forms.TabPage();
			this.gridOPPM = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.tabPageCHPM = new System.Windows.Forms.TabPage();
			this.gridCHPM = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.tabPageCSPM = new System.Windows.Forms.TabPage();
			this.gridCSPM = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.tabPageBSLM = new System.Windows.Forms.TabPage();
			this.gridBSLM = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.panelEx3 = new BCGSoft.Controls.Shared.PanelEx();
			this.midasGridPreComponent1 = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panelEx4 = new BCGSoft.Controls.Shared.PanelEx();
			this.midasGridPreComponent2 = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnReplace = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.cmbDesignCode = new MLib.MComboBoxStrNData(this.components);
			this.tabCMBL.SuspendLayout();
			this.tabPageLBCM.SuspendLayout();
			this.tabPageSUSM.SuspendLayout();
			this.tabPageOPPM.SuspendLayout();
			this.tabPageCHPM.SuspendLayout();
			this.tabPageCSPM.SuspendLayout();
			this.tabPageBSLM.SuspendLayout();
			this.panelEx3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelEx4.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "설계코드";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnGenerate
			// 
			this.btnGenerate.Location = new System.Drawing.Point(332, 7);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(126, 23);
			this.btnGenerate.TabIndex = 4;
			this.btnGenerate.Text = "하중계수 생성";
			this.btnGenerate.UseVisualStyleBackColor = true;
			this.btnGenerate.Click += new System.EventHandler(this.OnClickedBtnGenerateCMBL);
			// 
			// tabCMBL
			// 
			this.tabCMBL.Controls.Add(this.tabPageLBCM);
			this.tabCMBL.Controls.Add(this.tabPageSUSM);
			this.tabCMBL.Controls.Add(this.tabPageOPPM);
			this.tabCMBL.Controls.Add(this.tabPageCHPM);
			this.tabCMBL.Controls.Add(this.tabPageCSPM);
			this.tabCMBL.Controls.Add(this.tabPageBSLM);
			this.tabCMBL.Location = new System.Drawing.Point(15, 38);
			this.tabCMBL.Margin = new System.Windows.Forms.Padding(0);
			this.tabCMBL.Name = "tabCMBL";
			this.tabCMBL.SelectedIndex = 0;
			this.tabCMBL.Size = new System.Drawing.Size(665, 338);
			this.tabCMBL.TabIndex = 5;
			this.tabCMBL.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedTab);
			// 
			// tabPageLBCM
			// 
			this.tabPageLBCM.Controls.Add(this.gridLBCM);
			this.tabPageLBCM.Location = new System.Drawing.Point(4, 22);
			this.tabPageLBCM.Name = "tabPageLBCM";
			this.tabPageLBCM.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLBCM.Size = new System.Drawing.Size(657, 312);
			this.tabPageLBCM.TabIndex = 2;
			this.tabPageLBCM.Text = "내하력 극한상태 하중조합";
			this.tabPageLBCM.UseVisualStyleBackColor = true;
			// 
			// gridLBCM
			// 
			this.gridLBCM.AutoSize = true;
			gridBaseStyle5.Name = "Row Header";
			gridBaseStyle5.StyleInfo.BaseStyle = "Header";
			gridBaseStyle5.StyleInfo.CellType = "RowHeaderCell";
			gridBaseStyle5.StyleInfo.Enabled = true;
			gridBaseStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle5.StyleInfo.ReadOnly = true;
			gridBaseStyle6.Name = "MIDAS Header";
			gridBaseStyle6.StyleInfo.AutoSize = true;
			gridBaseStyle6.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle6.StyleInfo.ReadOnly = true;
			gridBaseStyle7.Name = "Column Header";
			gridBaseStyle7.StyleInfo.BaseStyle = "Header";
			gridBaseStyle7.StyleInfo.CellType = "ColumnHeaderCell";
			gridBaseStyle7.StyleInfo.Enabled = false;
			gridBaseStyle7.StyleInfo.Font.Bold = false;
			gridBaseStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle7.StyleInfo.ReadOnly = true;
			gridBaseStyle8.Name = "Standard";
			gridBaseStyle8.StyleInfo.CheckBoxOptions.CheckedValue = "True";
			gridBaseStyle8.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
			gridBaseStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle9.Name = "Header";
			gridBaseStyle9.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle9.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle9.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle9.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle9.StyleInfo.CellType = "Header";
			gridBaseStyle9.StyleInfo.Font.Bold = true;
			gridBaseStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			gridBaseStyle9.StyleInfo.ReadOnly = true;
			gridBaseStyle9.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.gridLBCM.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle5,
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8,
            gridBaseStyle9});
			this.gridLBCM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridLBCM.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gridLBCM.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
			this.gridLBCM.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			this.gridLBCM.Location = new System.Drawing.Point(3, 3);
			this.gridLBCM.Name = "gridLBCM";
			this.gridLBCM.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.gridLBCM.Size = new System.Drawing.Size(650, 306);
			this.gridLBCM.TabIndex = 1;
			this.gridLBCM.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			// 
			// tabPageSUSM
			// 
			this.tabPageSUSM.Controls.Add(this.gridSUSM);
			this.tabPageSUSM.Location = new System.Drawing.Point(4, 22);
			this.tabPageSUSM.Name = "tabPageSUSM";
			this.tabPageSUSM.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSUSM.Size = new System.Drawing.Size(657, 312);
			this.tabPageSUSM.TabIndex = 3;
			this.tabPageSUSM.Text = "사용단계 극한상태 하중조합";
			this.tabPageSUSM.UseVisualStyleBackColor = true;
			// 
			// gridSUSM
			// 
			this.gridSUSM.AutoSize = true;
			gridBaseStyle10.Name = "Row Header";
			gridBaseStyle10.StyleInfo.BaseStyle = "Header";
			gridBaseStyle10.StyleInfo.CellType = "RowHeaderCell";
			gridBaseStyle10.StyleInfo.Enabled = true;
			gridBaseStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle10.StyleInfo.ReadOnly = true;
			gridBaseStyle16.Name = "MIDAS Header";
			gridBaseStyle16.StyleInfo.AutoSize = true;
			gridBaseStyle16.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle16.StyleInfo.ReadOnly = true;
			gridBaseStyle17.Name = "Column Header";
			gridBaseStyle17.StyleInfo.BaseStyle = "Header";
			gridBaseStyle17.StyleInfo.CellType = "ColumnHeaderCell";
			gridBaseStyle17.StyleInfo.Enabled = false;
			gridBaseStyle17.StyleInfo.Font.Bold = false;
			gridBaseStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle17.StyleInfo.ReadOnly = true;
			gridBaseStyle18.Name = "Standard";
			gridBaseStyle18.StyleInfo.CheckBoxOptions.CheckedValue = "True";
			gridBaseStyle18.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
			gridBaseStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle19.Name = "Header";
			gridBaseStyle19.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle19.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle19.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle19.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle19.StyleInfo.CellType = "Header";
			gridBaseStyle19.StyleInfo.Font.Bold = true;
			gridBaseStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			gridBaseStyle19.StyleInfo.ReadOnly = true;
			gridBaseStyle19.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.gridSUSM.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle10,
            gridBaseStyle16,
            gridBaseStyle17,
            gridBaseStyle18,
            gridBaseStyle19});
			this.gridSUSM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridSUSM.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gridSUSM.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
			this.gridSUSM.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			this.gridSUSM.Location = new System.Drawing.Point(3, 3);
			this.gridSUSM.Name = "gridSUSM";
			this.gridSUSM.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.gridSUSM.Size = new System.Drawing.Size(650, 306);
			this.gridSUSM.TabIndex = 1;
			this.gridSUSM.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			// 
			// tabPageOPPM
			// 
			this.tabPageOPPM.Controls.Add(this.gridOPPM);
			this.tabPageOPPM.Location = new System.Drawing.Point(4, 22);
			this.tabPageOPPM.Name = "tabPageOPPM";
			this.tabPageOPPM.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageOPPM.Size = new System.Drawing.Size(657, 312);
			this.tabPageOPPM.TabIndex = 4;
			this.tabPageOPPM.Text = "운영기간조합";
			this.tabPageOPPM.UseVisualStyleBackColor = true;
			// 
			// gridOPPM
			// 
			this.gridOPPM.AutoSize = true;
			gridBaseStyle23.Name = "Row Header";
			gridBaseStyle23.StyleInfo.BaseStyle = "Header";
			gridBaseStyle23.StyleInfo.CellType = "RowHeaderCell";
			gridBaseStyle23.StyleInfo.Enabled = true;
			gridBaseStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle23.StyleInfo.ReadOnly = true;
			gridBaseStyle27.Name = "MIDAS Header";
			gridBaseStyle27.StyleInfo.AutoSize = true;
			gridBaseStyle27.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle27.StyleInfo.ReadOnly = true;
			gridBaseStyle28.Name = "Column Header";
			gridBaseStyle28.StyleInfo.BaseStyle = "Header";
			gridBaseStyle28.StyleInfo.CellType = "ColumnHeaderCell";
			gridBaseStyle28.StyleInfo.Enabled = false;
			gridBaseStyle28.StyleInfo.Font.Bold = false;
			gridBaseStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle28.StyleInfo.ReadOnly = true;
			gridBaseStyle29.Name = "Standard";
			gridBaseStyle29.StyleInfo.CheckBoxOptions.CheckedValue = "True";
			gridBaseStyle29.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
			gridBaseStyle29.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle30.Name = "Header";
			gridBaseStyle30.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle30.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle30.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle30.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle30.StyleInfo.CellType = "Header";
			gridBaseStyle30.StyleInfo.Font.Bold = true;
			gridBaseStyle30.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			gridBaseStyle30.StyleInfo.ReadOnly = true;
			gridBaseStyle30.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.gridOPPM.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle23,
            gridBaseStyle27,
            gridBaseStyle28,
            gridBaseStyle29,
            gridBaseStyle30});
			this.gridOPPM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridOPPM.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gridOPPM.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
			this.gridOPPM.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			this.gridOPPM.Location = new System.Drawing.Point(3, 3);
			this.gridOPPM.Name = "gridOPPM";
			this.gridOPPM.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.gridOPPM.Size = new System.Drawing.Size(650, 306);
			this.gridOPPM.TabIndex = 1;
			this.gridOPPM.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			// 
			// tabPageCHPM
			// 
			this.tabPageCHPM.Controls.Add(this.gridCHPM);
			this.tabPageCHPM.Location = new System.Drawing.Point(4, 22);
			this.tabPageCHPM.Name = "tabPageCHPM";
			this.tabPageCHPM.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCHPM.Size = new System.Drawing.Size(657, 312);
			this.tabPageCHPM.TabIndex = 5;
			this.tabPageCHPM.Text = "점검기간조합";
			this.tabPageCHPM.UseVisualStyleBackColor = true;
			// 
			// gridCHPM
			// 
			this.gridCHPM.AutoSize = true;
			gridBaseStyle25.Name = "Row Header";
			gridBaseStyle25.StyleInfo.BaseStyle = "Header";
			gridBaseStyle25.StyleInfo.CellType = "RowHeaderCell";
			gridBaseStyle25.StyleInfo.Enabled = true;
			gridBaseStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle25.StyleInfo.ReadOnly = true;
			gridBaseStyle20.Name = "MIDAS Header";
			gridBaseStyle20.StyleInfo.AutoSize = true;
			gridBaseStyle20.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle20.StyleInfo.ReadOnly = true;
			gridBaseStyle21.Name = "Column Header";
			gridBaseStyle21.StyleInfo.BaseStyle = "Header";
			gridBaseStyle21.StyleInfo.CellType = "ColumnHeaderCell";
			gridBaseStyle21.StyleInfo.Enabled = false;
			gridBaseStyle21.StyleInfo.Font.Bold = false;
			gridBaseStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle21.StyleInfo.ReadOnly = true;
			gridBaseStyle22.Name = "Standard";
			gridBaseStyle22.StyleInfo.CheckBoxOptions.CheckedValue = "True";
			gridBaseStyle22.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
			gridBaseStyle22.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle24.Name = "Header";
			gridBaseStyle24.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle24.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle24.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle24.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle24.StyleInfo.CellType = "Header";
			gridBaseStyle24.StyleInfo.Font.Bold = true;
			gridBaseStyle24.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			gridBaseStyle24.StyleInfo.ReadOnly = true;
			gridBaseStyle24.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.gridCHPM.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle25,
            gridBaseStyle20,
            gridBaseStyle21,
            gridBaseStyle22,
            gridBaseStyle24});
			this.gridCHPM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridCHPM.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gridCHPM.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
			this.gridCHPM.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			this.gridCHPM.Location = new System.Drawing.Point(3, 3);
			this.gridCHPM.Name = "gridCHPM";
			this.gridCHPM.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.gridCHPM.Size = new System.Drawing.Size(650, 306);
			this.gridCHPM.TabIndex = 1;
			this.gridCHPM.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			// 
			// tabPageCSPM
			// 
			this.tabPageCSPM.Controls.Add(this.gridCSPM);
			this.tabPageCSPM.Location = new System.Drawing.Point(4, 22);
			this.tabPageCSPM.Name = "tabPageCSPM";
			this.tabPageCSPM.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCSPM.Size = new System.Drawing.Size(657, 312);
			this.tabPageCSPM.TabIndex = 6;
			this.tabPageCSPM.Text = "시공단계조합";
			this.tabPageCSPM.UseVisualStyleBackColor = true;
			// 
			// gridCSPM
			// 
			this.gridCSPM.AutoSize = true;
			gridBaseStyle35.Name = "Row Header";
			gridBaseStyle35.StyleInfo.BaseStyle = "Header";
			gridBaseStyle35.StyleInfo.CellType = "RowHeaderCell";
			gridBaseStyle35.StyleInfo.Enabled = true;
			gridBaseStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle35.StyleInfo.ReadOnly = true;
			gridBaseStyle31.Name = "MIDAS Header";
			gridBaseStyle31.StyleInfo.AutoSize = true;
			gridBaseStyle31.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle31.StyleInfo.ReadOnly = true;
			gridBaseStyle32.Name = "Column Header";
			gridBaseStyle32.StyleInfo.BaseStyle = "Header";
			gridBaseStyle32.StyleInfo.CellType = "ColumnHeaderCell";
			gridBaseStyle32.StyleInfo.Enabled = false;
			gridBaseStyle32.StyleInfo.Font.Bold = false;
			gridBaseStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle32.StyleInfo.ReadOnly = true;
			gridBaseStyle33.Name = "Standard";
			gridBaseStyle33.StyleInfo.CheckBoxOptions.CheckedValue = "True";
			gridBaseStyle33.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
			gridBaseStyle33.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle34.Name = "Header";
			gridBaseStyle34.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle34.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle34.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle34.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle34.StyleInfo.CellType = "Header";
			gridBaseStyle34.StyleInfo.Font.Bold = true;
			gridBaseStyle34.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			gridBaseStyle34.StyleInfo.ReadOnly = true;
			gridBaseStyle34.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.gridCSPM.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle35,
            gridBaseStyle31,
            gridBaseStyle32,
            gridBaseStyle33,
            gridBaseStyle34});
			this.gridCSPM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridCSPM.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gridCSPM.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
			this.gridCSPM.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			this.gridCSPM.Location = new System.Drawing.Point(3, 3);
			this.gridCSPM.Name = "gridCSPM";
			this.gridCSPM.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.gridCSPM.Size = new System.Drawing.Size(650, 306);
			this.gridCSPM.TabIndex = 1;
			this.gridCSPM.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			// 
			// tabPageBSLM
			// 
			this.tabPageBSLM.Controls.Add(this.gridBSLM);
			this.tabPageBSLM.Location = new System.Drawing.Point(4, 22);
			this.tabPageBSLM.Name = "tabPageBSLM";
			this.tabPageBSLM.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageBSLM.Size = new System.Drawing.Size(657, 312);
			this.tabPageBSLM.TabIndex = 7;
			this.tabPageBSLM.Text = "기본조합";
			this.tabPageBSLM.UseVisualStyleBackColor = true;
			// 
			// gridBSLM
			// 
			this.gridBSLM.AutoSize = true;
			gridBaseStyle36.Name = "Row Header";
			gridBaseStyle36.StyleInfo.BaseStyle = "Header";
			gridBaseStyle36.StyleInfo.CellType = "RowHeaderCell";
			gridBaseStyle36.StyleInfo.Enabled = true;
			gridBaseStyle36.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle36.StyleInfo.ReadOnly = true;
			gridBaseStyle37.Name = "MIDAS Header";
			gridBaseStyle37.StyleInfo.AutoSize = true;
			gridBaseStyle37.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle37.StyleInfo.ReadOnly = true;
			gridBaseStyle38.Name = "Column Header";
			gridBaseStyle38.StyleInfo.BaseStyle = "Header";
			gridBaseStyle38.StyleInfo.CellType = "ColumnHeaderCell";
			gridBaseStyle38.StyleInfo.Enabled = false;
			gridBaseStyle38.StyleInfo.Font.Bold = false;
			gridBaseStyle38.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle38.StyleInfo.ReadOnly = true;
			gridBaseStyle39.Name = "Standard";
			gridBaseStyle39.StyleInfo.CheckBoxOptions.CheckedValue = "True";
			gridBaseStyle39.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
			gridBaseStyle39.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle40.Name = "Header";
			gridBaseStyle40.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle40.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle40.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle40.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle40.StyleInfo.CellType = "Header";
			gridBaseStyle40.StyleInfo.Font.Bold = true;
			gridBaseStyle40.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			gridBaseStyle40.StyleInfo.ReadOnly = true;
			gridBaseStyle40.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.gridBSLM.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle36,
            gridBaseStyle37,
            gridBaseStyle38,
            gridBaseStyle39,
            gridBaseStyle40});
			this.gridBSLM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridBSLM.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.gridBSLM.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
			this.gridBSLM.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			this.gridBSLM.Location = new System.Drawing.Point(3, 3);
			this.gridBSLM.Name = "gridBSLM";
			this.gridBSLM.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.gridBSLM.Size = new System.Drawing.Size(650, 306);
			this.gridBSLM.TabIndex = 1;
			this.gridBSLM.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			// 
			// panelEx3
			// 
			this.panelEx3.Controls.Add(this.midasGridPreComponent1);
			this.panelEx3.Location = new System.Drawing.Point(7, 21);
			this.panelEx3.Name = "panelEx3";
			this.panelEx3.Size = new System.Drawing.Size(617, 273);
			this.panelEx3.TabIndex = 0;
			// 
			// midasGridPreComponent1
			// 
			this.midasGridPreComponent1.AutoSize = true;
			gridBaseStyle41.Name = "Row Header";
			gridBaseStyle41.StyleInfo.BaseStyle = "Header";
			gridBaseStyle41.StyleInfo.CellType = "RowHeaderCell";
			gridBaseStyle41.StyleInfo.Enabled = true;
			gridBaseStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle41.StyleInfo.ReadOnly = true;
			gridBaseStyle42.Name = "MIDAS Header";
			gridBaseStyle42.StyleInfo.AutoSize = true;
			gridBaseStyle42.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle42.StyleInfo.ReadOnly = true;
			gridBaseStyle43.Name = "Column Header";
			gridBaseStyle43.StyleInfo.BaseStyle = "Header";
			gridBaseStyle43.StyleInfo.CellType = "ColumnHeaderCell";
			gridBaseStyle43.StyleInfo.Enabled = false;
			gridBaseStyle43.StyleInfo.Font.Bold = false;
			gridBaseStyle43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle43.StyleInfo.ReadOnly = true;
			gridBaseStyle44.Name = "Standard";
			gridBaseStyle44.StyleInfo.CheckBoxOptions.CheckedValue = "True";
			gridBaseStyle44.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
			gridBaseStyle44.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle45.Name = "Header";
			gridBaseStyle45.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle45.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle45.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle45.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle45.StyleInfo.CellType = "Header";
			gridBaseStyle45.StyleInfo.Font.Bold = true;
			gridBaseStyle45.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			gridBaseStyle45.StyleInfo.ReadOnly = true;
			gridBaseStyle45.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.midasGridPreComponent1.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle41,
            gridBaseStyle42,
            gridBaseStyle43,
            gridBaseStyle44,
            gridBaseStyle45});
			this.midasGridPreComponent1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.midasGridPreComponent1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.midasGridPreComponent1.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
			this.midasGridPreComponent1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.midasGridPreComponent1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			this.midasGridPreComponent1.Location = new System.Drawing.Point(0, 0);
			this.midasGridPreComponent1.Name = "midasGridPreComponent1";
			this.midasGridPreComponent1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.midasGridPreComponent1.Size = new System.Drawing.Size(617, 273);
			this.midasGridPreComponent1.TabIndex = 2;
			this.midasGridPreComponent1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this.panelEx4);
			this.groupBox1.Location = new System.Drawing.Point(-4, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(661, 313);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "조합하중";
			// 
			// panelEx4
			// 
			this.panelEx4.Controls.Add(this.midasGridPreComponent2);
			this.panelEx4.Location = new System.Drawing.Point(7, 21);
			this.panelEx4.Name = "panelEx4";
			this.panelEx4.Size = new System.Drawing.Size(617, 273);
			this.panelEx4.TabIndex = 0;
			// 
			// midasGridPreComponent2
			// 
			this.midasGridPreComponent2.AutoSize = true;
			gridBaseStyle46.Name = "Row Header";
			gridBaseStyle46.StyleInfo.BaseStyle = "Header";
			gridBaseStyle46.StyleInfo.CellType = "RowHeaderCell";
			gridBaseStyle46.StyleInfo.Enabled = true;
			gridBaseStyle46.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle46.StyleInfo.ReadOnly = true;
			gridBaseStyle1.Name = "MIDAS Header";
			gridBaseStyle1.StyleInfo.AutoSize = true;
			gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle1.StyleInfo.ReadOnly = true;
			gridBaseStyle2.Name = "Column Header";
			gridBaseStyle2.StyleInfo.BaseStyle = "Header";
			gridBaseStyle2.StyleInfo.CellType = "ColumnHeaderCell";
			gridBaseStyle2.StyleInfo.Enabled = false;
			gridBaseStyle2.StyleInfo.Font.Bold = false;
			gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle2.StyleInfo.ReadOnly = true;
			gridBaseStyle3.Name = "Standard";
			gridBaseStyle3.StyleInfo.CheckBoxOptions.CheckedValue = "True";
			gridBaseStyle3.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
			gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle4.Name = "Header";
			gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
			gridBaseStyle4.StyleInfo.CellType = "Header";
			gridBaseStyle4.StyleInfo.Font.Bold = true;
			gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			gridBaseStyle4.StyleInfo.ReadOnly = true;
			gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.midasGridPreComponent2.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle46,
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
			this.midasGridPreComponent2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.midasGridPreComponent2.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.midasGridPreComponent2.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
			this.midasGridPreComponent2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.midasGridPreComponent2.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			this.midasGridPreComponent2.Location = new System.Drawing.Point(0, 0);
			this.midasGridPreComponent2.Name = "midasGridPreComponent2";
			this.midasGridPreComponent2.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.midasGridPreComponent2.Size = new System.Drawing.Size(617, 273);
			this.midasGridPreComponent2.TabIndex = 2;
			this.midasGridPreComponent2.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(441, 379);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = "추가";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
			// 
			// btnReplace
			// 
			this.btnReplace.Location = new System.Drawing.Point(523, 379);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(75, 23);
			this.btnReplace.TabIndex = 7;
			this.btnReplace.Text = "대체";
			this.btnReplace.UseVisualStyleBackColor = true;
			this.btnReplace.Click += new System.EventHandler(this.OnClickedBtnReplace);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(605, 379);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
			// 
			// cmbDesignCode
			// 
			this.cmbDesignCode.DisplayMember = "strValue";
			this.cmbDesignCode.DropDownHeight = 200;
			this.cmbDesignCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDesignCode.FormattingEnabled = true;
			this.cmbDesignCode.IntegralHeight = false;
			this.cmbDesignCode.IsMeasuring = true;
			this.cmbDesignCode.Location = new System.Drawing.Point(109, 8);
			this.cmbDesignCode.Name = "cmbDesignCode";
			this.cmbDesignCode.Size = new System.Drawing.Size(217, 20);
			this.cmbDesignCode.TabIndex = 3;
			this.cmbDesignCode.ValueMember = "Key";
			this.cmbDesignCode.SelectedIndexChanged += new System.EventHandler(this.cmbDesignCode_SelectedIndexChanged);
			// 
			// CombinedLoadSetDesignCode_CH
			// 
			this.AcceptButton = this.btnAdd;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(692, 414);
			this.Controls.Add(this.cmbDesignCode);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.tabCMBL);
			this.Controls.Add(this.btnGenerate);
			this.Controls.Add(this.label2);
			this.Name = "CombinedLoadSetDesignCode_CH";
			this.Text = "설계코드에 의한 조합하중 자동생성";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.tabCMBL.ResumeLayout(false);
			this.tabPageLBCM.ResumeLayout(false);
			this.tabPageLBCM.PerformLayout();
			this.tabPageSUSM.ResumeLayout(false);
			this.tabPageSUSM.PerformLayout();
			this.tabPageOPPM.ResumeLayout(false);
			this.tabPageOPPM.PerformLayout();
			this.tabPageCHPM.ResumeLayout(false);
			this.tabPageCHPM.PerformLayout();
			this.tabPageCSPM.ResumeLayout(false);
			this.tabPageCSPM.PerformLayout();
			this.tabPageBSLM.ResumeLayout(false);
			this.tabPageBSLM.PerformLayout();
			this.panelEx3.ResumeLayout(false);
			this.panelEx3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.panelEx4.ResumeLayout(false);
			this.panelEx4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion
#endregion
	}
}
