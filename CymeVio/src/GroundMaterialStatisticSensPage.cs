/*
 * Edits a table of sensitivity records and keeps it in step with the records in the model
 * database. Each record holds a material, a parameter, a mean, a delta and a step, plus a Min and
 * Max derived from them. The constructor builds the grid: it loads the ground material keys and
 * names, defines the columns and combo lists, and hooks the grid manager's insert, modify, delete,
 * paste and cell callbacks. On Load, existing records are read from the database into the grid.
 * Every write reads a row's cells, recomputes Min and Max as mean ± delta × step, checks the
 * record against range rules and against other records with the same material and parameter, then
 * adds or modifies it under the row's hidden key column. Writes run inside an ignore lock so that
 * notifications raised by the database change can be filtered.
 */
namespace CymeVio
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Linq;
  using System.Windows.Forms;
  using MAF.UI.Forms.Grid;
  using GTS2D_adp;
  using GRID = Syncfusion.Windows.Forms.Grid;
  public class GroundMaterialStatisticSensPage : UserControl
  {
    /// <summary>
    /// Shared scratch record exposed as GmasD. OnInsertRecord and OnModifyRecord reinitialize it
    /// and refill it from a row each time, so its contents only reflect the last row processed.
    /// </summary>
    private gdbAdapter.T_GMAS_CS _gmasD = new gdbAdapter.T_GMAS_CS();
    /// <summary>
    /// Records read by Data2Dlg, kept parallel to _refKeyList: entry i was loaded from key
    /// _refKeyList[i], and InitGrid relies on that pairing to fill the key column.
    /// </summary>
    private List<gdbAdapter.T_GMAS_CS> _gmasList = new List<gdbAdapter.T_GMAS_CS>();
    /// <summary>
    /// Reused buffer for material base data. It is created on first need in InitializeComboData and
    /// overwritten by each GetGmatBase call, including those in InitGrid.
    /// </summary>
    internal gdbAdapter.T_GMAT_BASE_CS _baseGmat = null;
    /// <summary>
    /// Material combo display strings in the form "key:name", one per ground material that passes
    /// the model filter.
    /// </summary>
    private List<string> _MatNameList = new List<string>();
    /// <summary>
    /// Parameter combo entries. A row stores the position in this list as nParameter.
    /// </summary>
    private List<string> _ParamNameList = new List<string>();
    private GridPreManager GManager = null;
    /// <summary>
    /// Database keys of the sensitivity records, in the order GetGmasKeyList returned them.
    /// </summary>
    private uint[] _refKeyList = null;
    /// <summary>
    /// All ground material keys. A Material cell holds an index into this array, so index i stands
    /// for _refGmatKList[i].
    /// </summary>
    private uint[] _refGmatKList = null;
    /// <summary>
    /// _ignoreNotify turns filtering on, and _ignoreOption narrows it to the single key and command
    /// pair held below; see Ignore.
    /// </summary>
    private bool _ignoreNotify = false;
    private bool _ignoreOption = false;
    private uint _ignoreKey = 0;
    private int _ignoreCmd = -1;
    /// <summary>
    /// When set, message boxes are suppressed, and a failed Dlg2Data removes the last grid row.
    /// </summary>
    private bool _bCancel = false;

    /// <summary>
    /// These localized strings double as the DataTable column names, so every GetDataValue,
    /// SetDataValue and column style lookup depends on these exact values.
    /// </summary>
    private string strMaterial = TM._LS("Material", "IDS_SWX_MAT_STATISTIC_PROB_Material");
    private string strParameter = TM._LS("Parameter", "IDS_SWX_MAT_STATISTIC_PROB_Param");
    private string strMean = TM._LS("Mean", "IDS_SWX_MAT_STATISTIC_PROB_Mean");
    private string strDelta = TM._LS("Delta", "IDS_SWX_MAT_STATISTIC_SENS_Delta");
    private string strStep = TM._LS("Step", "IDS_SWX_MAT_STATISTIC_SENS_Step");
    private string strMin = TM._LS("Min", "IDS_SWX_PROP_CONT_NODAL_AVG_MIN");
    private string strMax = TM._LS("Max", "IDS_SWX_PROP_CONT_NODAL_AVG_MAX");
    private string strKey = TM._LS("key");

    public gdbAdapter.T_GMAS_CS GmasD
    {
      get { return this._gmasD; }
      set { this._gmasD = value; }
    }

    public bool IsCancel
    {
      get { return this._bCancel; }
      set { this._bCancel = value; }
    }
    
    
    #region 생성자
    /// <summary>
    /// The grid manager must be taken from SensGrid before InitializeTable, which binds the table
    /// and callbacks to it. Grid contents are loaded later, in the Load handler.
    /// </summary>
    public GroundMaterialStatisticSensPage()
    {
      InitializeComponent();

      GManager = SensGrid.GridManager;
      InitializeTable();
    }
    #endregion 생성자


    #region 배토/Grid
    /// <summary>
    /// Writes every grid row back to the database, starting at row 1. A row whose key, stored or
    /// freshly issued, already has a record goes through OnModifyRecord; otherwise it goes through
    /// OnInsertRecord. retValue is overwritten on each pass, so the result reflects the last row.
    /// When that result is false and IsCancel is set, the last grid row is deleted.
    /// </summary>
    public bool Dlg2Data()
    {
      bool retValue = true;
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      docPoint.isConnectDB();
      int totalRow = GManager.GetRowCount();
      for (int irow = 1; irow < totalRow; irow++)
      {
        gdbAdapter.T_GMAS_CS regmasD = new gdbAdapter.T_GMAS_CS();
        uint gmasK = GetKeybyRow(irow);

        if (docPoint.attrAdapter.GetGmas(gmasK, regmasD))
          retValue = OnModifyRecord(irow, null);
        else
          retValue = OnInsertRecord(irow);
      }

      if (!retValue && this.IsCancel)
        DeleteLastRow();

      return retValue;
    }

    /// <summary>
    /// Reloads all sensitivity records from the database into _gmasList and rebuilds the grid. When
    /// the database holds none, InitGrid is not called and the grid keeps what it already shows.
    /// </summary>
    private void Data2Dlg()
    {
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      docPoint.isConnectDB();

      _refKeyList = null;
      _gmasList.Clear();
      int total = docPoint.attrAdapter.GetGmasKeyList(out _refKeyList);
      
      if (total > 0)
      {
        foreach (uint i in _refKeyList)
        {
          gdbAdapter.T_GMAS_CS data = new gdbAdapter.T_GMAS_CS();
          docPoint.attrAdapter.GetGmas(i, data);
          _gmasList.Add(data);
        }
        InitGrid();
      }
    }

    /// <summary>
    /// Fills _refGmatKList, the array that Material combo indices point into; the name list
    /// returned alongside it is not kept.
    /// </summary>
    private void SetGMatKeyList()
    {
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      docPoint.isConnectDB();

      _refGmatKList = null;
      uint[] refGmatNList;
      docPoint.attrAdapter.GetGmatKeyList(out _refGmatKList, out refGmatNList);
    }

    /// <summary>
    /// Builds both combo sources. A material is listed only when its base data loads and its nModel
    /// is _LEMMC; each entry is "key:name", so key 4 named Sand gives "4:Sand".
    /// </summary>
    private void InitializeComboData()
    {
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      docPoint.isConnectDB();

      // 재료의 Key, Name List를 구한다
      _MatNameList.Clear();
      uint[] aryKey, aryN;
      int total = docPoint.attrAdapter.GetGmatKeyList(out aryKey, out aryN);
      
      if (total > 0)
      {
        if (null == _baseGmat)
        {
          _baseGmat = new gdbAdapter.T_GMAT_BASE_CS();
          _baseGmat.Initialize();
        }
        
        foreach (uint i in aryKey)
        {
          if (docPoint.attrAdapter.GetGmatBase(i, _baseGmat))
            if (_baseGmat.nModel == (uint)gdbAdapter.D_GMAT_MODEL._LEMMC)
            {
              string s = i.ToString() + ":" + _baseGmat.strName;
              _MatNameList.Add(s);            
            }
        }
      }

      // 입력 파라메타 항목에 대한 List
      _ParamNameList.Clear();
      // The order here fixes the stored parameter number: Weight Density is 0, Cohesion 1, and so
      // on up to KsB at 5.
      _ParamNameList.Add("Weight Density");
      _ParamNameList.Add("Cohesion");
      _ParamNameList.Add("Friction");
      _ParamNameList.Add("qs");
      _ParamNameList.Add("pl");
      _ParamNameList.Add("KsB");      
    }

    /// <summary>
    /// Order matters. The key and name lists must exist before the combo tables are built, and
    /// SetTableData must run before the column styles because InternalColumns is looked up by the
    /// column names it adds.
    /// </summary>
    private void InitializeTable()
    {
      SetGMatKeyList();
      InitializeComboData();

      // Initialize Grid Model
      GRID.GridModelDataBinder dataBinder = GManager.GetDataBinder();
      GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
      GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
      GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
      GManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
      GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
      GManager.CELLCanged = new GridPreManager._DCellChanged(OnCellChanged);
      // Editing Mean, Delta or Step recalculates Min and Max through OnCellEditingCompleted.
      GManager.CELLEditingComplete = new GridPreManager._DCellEditingComplete(OnCellEditingCompleted); // Mean/Delta/Step

      SetTableData();
      GManager.AllowDragSelectedCols(false);
      GManager.ResizeColsBehavior(GRID.GridResizeCellsBehavior.None);

      // int data => display
      List<GRID.GridRangeStyle> styles = new List<GRID.GridRangeStyle>();

      // Material combo
      DataTable tblDropTable = new DataTable(strMaterial);
      // The combo value is the material's position in _refGmatKList and the display member is the
      // "key:name" text, so the cell stores an int while showing the name.
      tblDropTable.Columns.Add(new DataColumn("value", typeof(System.Int32)));
      tblDropTable.Columns.Add(new DataColumn(string.Format("display")));
      for (int i = 0; i < _MatNameList.Count(); i++)
        tblDropTable.Rows.Add(new object[] { GetGMatComboNum(uint.Parse(_MatNameList[i].Substring(0, _MatNameList[i].IndexOf(':')))), _MatNameList[i] });

      GRID.GridStyleInfo style = dataBinder.InternalColumns[strMaterial].StyleInfo;
      style.CellType = GRID.GridCellTypeName.ComboBox;
      style.DisplayMember = "display";
      style.ValueMember = "value";
      style.DropDownStyle = GRID.GridDropDownStyle.Exclusive;
      style.DataSource = tblDropTable;
      style.CellValueType = typeof(int);


      // Parameter combo
      tblDropTable = new DataTable(strParameter);
      tblDropTable.Columns.Add(new DataColumn("value", typeof(System.Int32)));
      tblDropTable.Columns.Add(new DataColumn(string.Format("display")));
      for (int i = 0; i < _ParamNameList.Count(); i++)
        tblDropTable.Rows.Add(new object[] { i, _ParamNameList[i] });

      style = dataBinder.InternalColumns[strParameter].StyleInfo;
      style.CellType = GRID.GridCellTypeName.ComboBox;
      style.DisplayMember = "display";
      style.ValueMember = "value";
      style.DropDownStyle = GRID.GridDropDownStyle.Exclusive;
      style.DataSource = tblDropTable;
      style.CellValueType = typeof(int);


      // Min
      DataTable dummyMin = new DataTable(strMin);

      // Min and Max are shown but disabled; their values come from OnCellEditingCompleted or from
      // stored or pasted records.
      style = dataBinder.InternalColumns[strMin].StyleInfo;
      style.TextColor = System.Drawing.Color.Black;
      style.BackColor = System.Drawing.Color.LightGray;
      style.Enabled = false;
      style.CellValueType = typeof(double);
      style.DataSource = dummyMin;


      // Max
      DataTable dummyMax = new DataTable(strMax);

      style = dataBinder.InternalColumns[strMax].StyleInfo;
      style.TextColor = System.Drawing.Color.Black;
      style.BackColor = System.Drawing.Color.LightGray;
      style.Enabled = false;
      style.CellValueType = typeof(double);
      style.DataSource = dummyMax;


      GRID.GridRangeStyle key;
      // Grid column 8 is the key column. It is right aligned here and hidden by ShowHideCol below,
      // yet it still carries the database key of every row.
      GridStyleHelper.MakeStaticCellType_RegularFont(out key, GRID.GridRangeInfo.Cols(8, 8), string.Empty);
      key.StyleInfo.HorizontalAlignment = GRID.GridHorizontalAlignment.Right;
      styles.Add(key);

      List<GRID.GridColWidth> columnWidth = new List<GRID.GridColWidth>();
      // Widths are keyed by grid column index, where 0 is the row header and 1 to 8 follow the
      // DataTable columns in order.
      columnWidth.Add(new GRID.GridColWidth(0, 20)); // Row Header
      columnWidth.Add(new GRID.GridColWidth(1, 85));
      columnWidth.Add(new GRID.GridColWidth(2, 90));
      columnWidth.Add(new GRID.GridColWidth(3, 70));
      columnWidth.Add(new GRID.GridColWidth(4, 70));
      columnWidth.Add(new GRID.GridColWidth(5, 70));
      columnWidth.Add(new GRID.GridColWidth(6, 70));
      columnWidth.Add(new GRID.GridColWidth(7, 70));
      columnWidth.Add(new GRID.GridColWidth(8, 50));
      GManager.SetColWidthInfo(columnWidth);
      GManager.ShowHideCol(8, false); // Key

      List<GRID.GridRowHeight> rowHeight = new List<GRID.GridRowHeight>();
      rowHeight.Add(new GRID.GridRowHeight(0, 45));
      GManager.SetRowHeightInfo(rowHeight);

      GManager.InitializeHeaderDataForSort();
      GManager.Refresh();
    }

    /// <summary>
    /// Converts a material key to its position in _refGmatKList for the Material combo. For
    /// example, with keys {3, 7, 9}, key 7 gives 1. A key that is absent gives 0, so the row shows
    /// the first material.
    /// </summary>
    private int GetGMatComboNum(uint GMatK)
    {
      int totRef = _refGmatKList.Count();
      for (int i = 0; i < totRef; i++)
        if (GMatK == _refGmatKList[i])
          return i; // Combo에 표시할 값
      return 0;
    }

    /// <summary>
    /// Rebuilds the grid table from _gmasList inside one BeginUpdate/EndUpdate pair. A record is
    /// shown only if its material base data can be read. The key column takes _refKeyList[i], so
    /// both lists must stay in the same order.
    /// </summary>
    private void InitGrid()
    {
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      docPoint.isConnectDB();

      DataTable grdT = GManager.GetDataTable();
      grdT.Clear();

      GManager.BeginUpdate();
      {
        for (int i = 0; i < _gmasList.Count; i++)
        {
          if (docPoint.attrAdapter.GetGmatBase(_gmasList[i].GmatK, _baseGmat))
          {
            DataRow dr = grdT.NewRow();
            // DataRow columns are zero based here: 0 is Material and 7 is the key, one less than
            // the grid column index.
            dr[0] = GetGMatComboNum(_gmasList[i].GmatK);
            dr[1] = _gmasList[i].nParameter;
            dr[2] = _gmasList[i].dMean;
            dr[3] = _gmasList[i].dDelta;
            dr[4] = _gmasList[i].nStep;
            dr[5] = _gmasList[i].dMin;
            dr[6] = _gmasList[i].dMax;
            dr[7] = _refKeyList[i];
            grdT.Rows.Add(dr);
          }
        }
      }
      GManager.EndUpdate();
      GManager.Refresh();

      GManager.CurrentCellMoveTo(1, 1);
    }

    /// <summary>
    /// Defines the eight bound columns. Numeric defaults let a new row start at 0 values, while the
    /// key column forbids null, so a stored row always carries a key.
    /// </summary>
    private void SetTableData()
    {
      DataTable tblData = new DataTable(TM._LS("IDS_FDN_LOAD"));

      DataColumn dtcol = tblData.Columns.Add(strMaterial);
      dtcol.DataType = typeof(Int32);
      dtcol.DefaultValue = 0;

      dtcol = tblData.Columns.Add(strParameter);
      dtcol.DataType = typeof(Int32);
      dtcol.DefaultValue = 0;

      dtcol = tblData.Columns.Add(strMean);
      dtcol.DataType = typeof(Double);
      dtcol.DefaultValue = 0.0;

      dtcol = tblData.Columns.Add(strDelta);
      dtcol.DataType = typeof(Double);
      dtcol.DefaultValue = 0.0;

      dtcol = tblData.Columns.Add(strStep);
      dtcol.DataType = typeof(Int32);
      dtcol.DefaultValue = 0;

      dtcol = tblData.Columns.Add(strMin);
      dtcol.DataType = typeof(Double);
      dtcol.DefaultValue = 0.0;

      dtcol = tblData.Columns.Add(strMax);
      dtcol.DataType = typeof(Double);
      dtcol.DefaultValue = 0.0;

      dtcol = tblData.Columns.Add(strKey);
      dtcol.DataType = typeof(UInt32);
      dtcol.AllowDBNull = false;

      GManager.SetDataTable(tblData);
    }
    #endregion 배토/Grid


    #region CMD 명령처리
    /// <summary>
    /// Turns on filtering for one key and command pair; Ignore then answers true just for that
    /// pair.
    /// </summary>
    private void LockIgnore(uint nKey, int nCmd)
    {
      _ignoreNotify = true;
      _ignoreOption = true;

      _ignoreKey = nKey;
      _ignoreCmd = nCmd;
    }

    /// <summary>
    /// Turns on filtering for every key and command.
    /// </summary>
    private void LockIgnore()
    {
      _ignoreNotify = true;
      _ignoreOption = false;
    }

    /// <summary>
    /// Ends filtering. Callers run it in finally, so an exception during a write does not leave
    /// notifications suppressed.
    /// </summary>
    private void UnLockIgnore()
    {
      _ignoreNotify = false;
      _ignoreOption = false;
    }

    /// <summary>
    /// Returns false when filtering is off. With filtering on and no option set, it returns true
    /// for everything; with the option set, it returns true only when both the key and the command
    /// match the locked pair.
    /// </summary>
    private bool Ignore(uint nKey, int nCmd)
    {
      if (!_ignoreNotify)
        return false;

      if (!_ignoreOption)
        return true;

      if (nKey == this._ignoreKey && nCmd == this._ignoreCmd)
        return true;

      return false;
    }
    #endregion CMD 명령처리


    #region 유틸리티
    /// <summary>
    /// Reports a missing cell value using a localized template filled with the column name; it
    /// stays silent while IsCancel is set.
    /// </summary>
    private void EmptyDataErrorMessage(string dataName)
    {
      if (this.IsCancel)
        return;

      MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
    }

    private void WarningMessage(string StrErr)
    { 
      // 경고메시지 출력
      if (this.IsCancel)
        return;

      MessageBox.Show(string.Format("[{0}] {1}", TM._LS("IDS_ERR_ERROR"), StrErr), DBAdapter.GetProductName());
    }

    /// <summary>
    /// Validates a record before it is written. A zero mean, delta or step rejects it without a
    /// message. Min below 0, or Max not above Min, rejects it with a warning. Another database
    /// record with the same material and parameter rejects it with a message. Example: mean 5,
    /// delta 2 and step 3 give Min −1, so the record is refused. Returns true only when all checks
    /// pass.
    /// </summary>
    private bool CheckParameterToOtherRow(uint newKey, gdbAdapter.T_GMAS_CS GmasD)
    {
      if ((0 == GmasD.dMean) || (0 == GmasD.dDelta) || (0 == GmasD.nStep))
        return false;
      
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      docPoint.isConnectDB();

      gdbAdapter.T_GMAT_BASE_CS refBase = new gdbAdapter.T_GMAT_BASE_CS();
      gdbAdapter.T_GMAT_MODEL_LEMMC_CS refLemmc = new gdbAdapter.T_GMAT_MODEL_LEMMC_CS();
      docPoint.attrAdapter.GetGmatLemmc(GmasD.GmatK, refBase, refLemmc);

      gdbAdapter.T_GMAT_MODEL_LEMHB_CS refLemhb = new gdbAdapter.T_GMAT_MODEL_LEMHB_CS();
      docPoint.attrAdapter.GetGmatLemhb(GmasD.GmatK, refBase, refLemhb);

      if(GmasD.dMin < 0)
      {
        WarningMessage("Min > 0");
        return false;
      }

      if (GmasD.dMax <= GmasD.dMin)
      {
        WarningMessage("Max > min");
        return false;
      }

      uint[] refKey = null;
      int total = docPoint.attrAdapter.GetGmasKeyList(out refKey);
      if (total > 0)
      {
        foreach (uint refK in refKey)
        {
          // Skipping newKey lets a record be modified without clashing with its own stored copy.
          if (refK != newKey)
          {
            gdbAdapter.T_GMAS_CS chkGmasD = new gdbAdapter.T_GMAS_CS();
            docPoint.attrAdapter.GetGmas(refK, chkGmasD);

            if (GmasD.GmatK == chkGmasD.GmatK && GmasD.nParameter == chkGmasD.nParameter)
            {
              if (!this.IsCancel)
                MessageBox.Show(string.Format(TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Warning05")));
              return false;
            }
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Removes the database record of the last grid row by calling OnDeleteRecord with a one-row
    /// range.
    /// </summary>
    public bool DeleteLastRow()
    {
      int row = GManager.GetRowCount() - 1;
      OnDeleteRecord(row, row);
      return true;
    }

    /// <summary>
    /// Validates each pasted record in turn and stops at the first failure; keys and records are
    /// paired by index. Each record is compared against database records and against the earlier
    /// entries of the same list.
    /// </summary>
    private bool CheckParameterToMultiRow(List<uint> aChkKey, List<gdbAdapter.T_GMAS_CS> aChkData)
    {
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      docPoint.isConnectDB();

      int total = aChkKey.Count();
      for (int i = 0; i < total; i++)
      {
        if (!CheckParameterToOtherRow(aChkKey[i], aChkData[i]))
          return false;
        for (int k = 0; k < i; k++)
          if (aChkData[k].GmatK == aChkData[i].GmatK && aChkData[k].nParameter == aChkData[i].nParameter)
            return false;
      }
      return true;
    }

    /// <summary>
    /// Maps a column name to its grid model index; the paste code treats Material as model column
    /// 1.
    /// </summary>
    protected int NameToModelColIndex(string name)
    {
      GRID.GridModel gModel = GManager.GetGridModel();
      return gModel.NameToColIndex(name);
    }

    private void SetEnable(GRID.GridStyleInfo style)
    {
      style.TextColor = System.Drawing.Color.Black;
      style.BackColor = System.Drawing.Color.White;
      style.Enabled = true;
    }

    private void SetDisable(GRID.GridStyleInfo style)
    {
      style.TextColor = System.Drawing.Color.Black;
      style.BackColor = System.Drawing.Color.LightGray;
      style.Enabled = false;
    }
    #endregion 유틸리티



    #region 콜백함수
    /// <summary>
    /// Creates a placeholder database record for a row that has none yet, holding only the material
    /// chosen in the combo; the other fields keep their Initialize values. The new key is written
    /// to the row's key column, so later edits find the record and go through OnModifyRecord.
    /// </summary>
    private bool OnInsertPartialRecord(int rowIndex)
    {
      uint gmassK = 0;
      bool retValue = true;

      try
      {
        LockIgnore();

        DBAdapter docPoint = DBAdapter.GetDocPoint();
        if (!docPoint.isConnectDB())
          retValue = false;
        
        gdbAdapter.T_GMAS_CS regmasD = new gdbAdapter.T_GMAS_CS();
        regmasD.Initialize();

        object name = GManager.GetDataValue(rowIndex, strMaterial);
        int refGmatK = 0;
        if ((false == DBNull.Value.Equals(name)) && (int.TryParse(name.ToString(), out refGmatK)))
        {
          // The combo index is range checked here; an index out of range, or a missing list,
          // leaves GmatK at its initialized value.
          if ((null != _refGmatKList) && (refGmatK >= 0) && (refGmatK < _refGmatKList.Length))
            regmasD.GmatK = _refGmatKList[refGmatK];
        }

        gmassK = docPoint.attrAdapter.GetNewGmasKey();
        if (!docPoint.attrAdapter.AddGmas(gmassK, regmasD))
          retValue = false;

      }
      finally
      {
        UnLockIgnore();
      }

      if (retValue)
        GManager.SetDataValue(rowIndex, strKey, gmassK);
      return retValue;
    }


    /// <summary>
    /// Returns the key stored in the row, or a fresh key from GetNewGmasKey when the cell is empty
    /// or not an unsigned number. The fresh key is only returned, not stored in the row.
    /// </summary>
    private uint GetKeybyRow(int rowIndex)
    {
      uint gmassK = 0;
      bool bRetVal = true;

      object objValue = GManager.GetDataValue(rowIndex, strKey);
      if (DBNull.Value.Equals(objValue))
        bRetVal = false;
      if (!uint.TryParse(objValue.ToString(), out gmassK))
        bRetVal = false;

      DBAdapter docPoint = DBAdapter.GetDocPoint();
      if (!bRetVal)
        gmassK = docPoint.attrAdapter.GetNewGmasKey();

      return gmassK;
    }

    /// <summary>
    /// Grid contents are loaded on Load rather than in the constructor.
    /// </summary>
    private void OnLoadForm(object sender, EventArgs e)
    {
      Data2Dlg();
    }

    private void OnValidateError(GridValidateErrorInfo errorInfo)
    {
      PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
    }

    // None 일 때 AddNew
    // LoadComplete 일 때 insert or update
    private bool OnInsertRecord(int rowIndex)
    {      
      // Column 3 is compared with the Mean, Delta and Step model columns. When it matches one, Min
      // and Max are recomputed first, so the values read below are current.
      int curCol = 3;
      OnCellEditingCompleted(rowIndex, curCol);
      
      // GmasD is rebuilt from scratch by reading each column in turn. The first empty cell shows a
      // message and returns false; a cell that does not parse returns false without a message.
      GmasD.Initialize();
      uint newKey = 0;

      int refKey = 0;
      object cellValue = GManager.GetDataValue(rowIndex, strMaterial);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strMaterial);
        return false;
      }
      if (!int.TryParse(cellValue.ToString(), out refKey))
        return false;
      // The Material cell is a combo index into _refGmatKList.
      GmasD.GmatK = _refGmatKList[refKey];

      cellValue = GManager.GetDataValue(rowIndex, strParameter);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strParameter);
        return false;
      }
      if (!int.TryParse(cellValue.ToString(), out refKey))
        return false;
      GmasD.nParameter = refKey;

      cellValue = GManager.GetDataValue(rowIndex, strMean);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strMean);
        return false;
      }
      if (!double.TryParse(cellValue.ToString(), out GmasD.dMean))
        return false;

      cellValue = GManager.GetDataValue(rowIndex, strDelta);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strDelta);
        return false;
      }
      if (!double.TryParse(cellValue.ToString(), out GmasD.dDelta))
        return false;

      cellValue = GManager.GetDataValue(rowIndex, strStep);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strStep);
        return false;
      }
      if (!int.TryParse(cellValue.ToString(), out GmasD.nStep))
        return false;

      cellValue = GManager.GetDataValue(rowIndex, strMin);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strMin);
        return false;
      }
      if (!double.TryParse(cellValue.ToString(), out GmasD.dMin))
        return false;

      cellValue = GManager.GetDataValue(rowIndex, strMax);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strMax);
        return false;
      }
      if (!double.TryParse(cellValue.ToString(), out GmasD.dMax))
        return false;
      

      bool retValue = true;
      try
      {
        LockIgnore();

        DBAdapter docPoint = DBAdapter.GetDocPoint();
        if (!docPoint.isConnectDB())
          retValue = false;

        // Decides between add and modify. If the row's key differs from the next free key, the row
        // already owns a record, which is modified under its own key; otherwise a new record is
        // added under the new key.
        uint currentK = GetKeybyRow(rowIndex);

        newKey = docPoint.attrAdapter.GetNewGmasKey();

        bool firstData = true;
        if (currentK != newKey)
        {
          firstData = false;
          newKey = currentK;
        }

        // The record is written only when CheckParameterToOtherRow passes; otherwise false is
        // returned and the key cell is left as it was.
        if (CheckParameterToOtherRow(newKey, GmasD))
        { 
          if (firstData) // add
          {
            if (!docPoint.attrAdapter.AddGmas(newKey, GmasD))
              retValue = false;
          }
          else
          {
            if (!docPoint.attrAdapter.ModifyGmas(newKey, GmasD))
              retValue = false;
          }
        }
        else
        {
          // A refused row leaves no record: the placeholder OnInsertPartialRecord stored for it goes.
          if (!firstData)
            docPoint.attrAdapter.DelGmas(newKey);
          retValue = false;
        }
      }
      finally
      {
        UnLockIgnore();
      }

      // The key is written back only on success, so a failed row keeps its previous key cell.
      if (retValue)
        GManager.SetDataValue(rowIndex, strKey, newKey);
      return retValue;
    }
    
    // NewRow일 때 false return, Datatable에 입력하지 않는다
    private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
    {      
      // Uses the same reading and checks as OnInsertRecord, but always modifies the record under
      // the key stored in the row.
      GmasD.Initialize();

      // Passing the Step column always triggers the Min and Max recomputation before the row is
      // read.
      int curCol = NameToModelColIndex(strStep);
      OnCellEditingCompleted(rowIndex, curCol);

      int refKey = 0;
      object cellValue = GManager.GetDataValue(rowIndex, strMaterial);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strMaterial);
        return false;
      }
      if (!int.TryParse(cellValue.ToString(), out refKey))
        return false;
      GmasD.GmatK = _refGmatKList[refKey];

      cellValue = GManager.GetDataValue(rowIndex, strParameter);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strParameter);
        return false;
      }
      if (!int.TryParse(cellValue.ToString(), out refKey))
        return false;
      GmasD.nParameter = refKey;

      cellValue = GManager.GetDataValue(rowIndex, strMean);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strMean);
        return false;
      }
      if (!double.TryParse(cellValue.ToString(), out GmasD.dMean))
        return false;

      cellValue = GManager.GetDataValue(rowIndex, strDelta);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strDelta);
        return false;
      }
      if (!double.TryParse(cellValue.ToString(), out GmasD.dDelta))
        return false;

      cellValue = GManager.GetDataValue(rowIndex, strStep);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strStep);
        return false;
      }
      if (!int.TryParse(cellValue.ToString(), out GmasD.nStep))
        return false;

      cellValue = GManager.GetDataValue(rowIndex, strMin);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strMin);
        return false;
      }
      if (!double.TryParse(cellValue.ToString(), out GmasD.dMin))
        return false;

      cellValue = GManager.GetDataValue(rowIndex, strMax);
      if (DBNull.Value.Equals(cellValue))
      {
        EmptyDataErrorMessage(strMax);
        return false;
      }
      if (!double.TryParse(cellValue.ToString(), out GmasD.dMax))
        return false;      


      bool retValue = true;
      try
      {
        LockIgnore();

        uint newKey = 0;
        // The key comes straight from the row; unlike GetKeybyRow, no fresh key is issued here.
        cellValue = GManager.GetDataValue(rowIndex, strKey);
        if (DBNull.Value.Equals(cellValue))
          retValue = false;
        if (!uint.TryParse(cellValue.ToString(), out newKey))
          retValue = false;

        DBAdapter docPoint = DBAdapter.GetDocPoint();
        if (!docPoint.isConnectDB())
          retValue = false;
        
        if (CheckParameterToOtherRow(newKey, GmasD))
        {
          if (!docPoint.attrAdapter.ModifyGmas(newKey, GmasD))
            retValue = false;
        }
        else
        {
          // A validation failure returns false at once; the finally block still releases the
          // ignore lock.
          return false;
        }
      }
      finally
      {
        UnLockIgnore();
      }
      return retValue;
    }

    // 재료통계수립 정보의 경우 선택이 밴드방식이 아님
    // 따라서 다중선택되어도 top, bottom의 값은 gui grid의 index

    private bool OnDeleteRecord(int top, int bottom) // gui 그리드 인덱스
    {
      // Deletes the records of grid rows top to bottom, inclusive. A row with an empty or
      // non-numeric key stops the loop and returns false, leaving earlier deletions in place.
      // Otherwise the result is that of the last DelGmas call.
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      if (!docPoint.isConnectDB())
        return false; 
      
      bool retValue = false;
      for (int i = top; i <= bottom; i++)
      {
        object idx = GManager.GetDataValue(i, strKey);
        if (DBNull.Value.Equals(idx))
          return false;

        uint groundK = 0;
        if (!uint.TryParse(idx.ToString(), out groundK))
          return false;

        try
        {
          // The lock names this key and the delete command, so only that notification is filtered
          // while DelGmas runs.
          LockIgnore(groundK, gdbAdapter.D_CMD.GMAS_DEL);
          retValue = docPoint.attrAdapter.DelGmas(groundK);
        }
        finally
        {
          UnLockIgnore();
        }
      }
      return retValue;
    }

    /// <summary>
    /// Handles a paste at grid cell (rowIndex, colIndex). With an add-new row active, each pasted
    /// row becomes a new record; otherwise the pasted block overwrites existing rows. All records
    /// are validated before any database write, and the grid changes only after the database write
    /// succeeds.
    /// </summary>
    private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
    {
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      docPoint.isConnectDB();

      List<gdbAdapter.T_GMAS_CS> grdData = new List<gdbAdapter.T_GMAS_CS>();
      List<uint> refGrdKey = new List<uint>();

      object objValue;
      int totRow = dt.Rows.Count;
      int totCol = dt.Columns.Count;

      // 새로운 행을 추가하여 붙이는 경우
      if (GManager.IsAddNew())
      {
        if (totCol < 1) // 최소 1개 속성은 입력되어 있어야 함
          return false;

        grdData.Clear();
        for(int i = 0; i < totRow; i++)
        {
          gdbAdapter.T_GMAS_CS regsm = new gdbAdapter.T_GMAS_CS();
          regsm.Initialize();

          // In this branch, pasted column j is read as field j: 0 Material, 1 Parameter, 2 Mean, 3
          // Delta, 4 Step, 5 Min and 6 Max. Any empty or unparsable cell aborts the whole paste,
          // and columns beyond 6 are checked for empty values but otherwise ignored.
          for(int j = (totCol - 1); j > -1; j--)
          {
            objValue = dt.Rows[i][j];
            if (DBNull.Value.Equals(objValue))
              return false;

            int refKey = 0;
            if(j == 0) // Material
            {
              if (!int.TryParse(objValue.ToString(), out refKey))
                return false;
              if ((refKey < 0) || (refKey >= _refGmatKList.Length))
                return false;
              regsm.GmatK = _refGmatKList[refKey];
            }
            else if(j == 1) // Parameter
            {
              if (!int.TryParse(objValue.ToString(), out refKey))
                return false;
              regsm.nParameter = refKey;
            }
            else if (j == 2) // Mean
            {
              if (!double.TryParse(objValue.ToString(), out regsm.dMean))
                return false;
            }
            else if (j == 3) // Delta
            {
              if (!double.TryParse(objValue.ToString(), out regsm.dDelta))
                return false;
            }
            else if (j == 4) // Step
            {
              if (!int.TryParse(objValue.ToString(), out regsm.nStep))
                return false;
            }
            else if (j == 5) // Min
            {
              if (!double.TryParse(objValue.ToString(), out regsm.dMin))
                return false;
            }
            else if (j == 6) // Max
            {
              if (!double.TryParse(objValue.ToString(), out regsm.dMax))
                return false;
            }
          }
          grdData.Add(regsm);

          // New keys are numbered from the next free key: if that key is 5 and 2 rows are pasted,
          // the keys are 5 and 6.
          uint regsmK = docPoint.attrAdapter.GetNewGmasKey() + (uint)i;
          refGrdKey.Add(regsmK);
        }

        if (!CheckParameterToMultiRow(refGrdKey, grdData))
          return false;

        // All new records are added in one call, after the whole list has passed validation.
        if (!docPoint.attrAdapter.AddGmas(refGrdKey, grdData))
          return false;

        DataRow dataR = null;
        GManager.BeginUpdate();
        for (int i = 0; i < grdData.Count; i++)
        {
          dataR = GManager.GetNewRow();
          dataR[0] = GetGMatComboNum(grdData[i].GmatK);
          dataR[1] = grdData[i].nParameter;
          dataR[2] = grdData[i].dMean;
          dataR[3] = grdData[i].dDelta;
          dataR[4] = grdData[i].nStep;
          dataR[5] = grdData[i].dMin;
          dataR[6] = grdData[i].dMax;
          dataR[7] = refGrdKey[i];

          // If a grid insert fails, the update block is closed before returning false; the
          // database additions above are not undone here.
          if (!GManager.InsertRecord(dataR))
          {
            GManager.EndUpdate();
            return false;
          }
        }

        GManager.EndUpdate();
        GManager.Refresh();
      }
      else
      {
        grdData.Clear();
        refGrdKey.Clear();
        // Grid 모델 update용 key, data List 생성
        for (int i = 0; i < totRow; i++)
        {
          gdbAdapter.T_GMAS_CS regsm = new gdbAdapter.T_GMAS_CS();
          int refKey = 0;
          uint regsmK = 0;

          // The current values of grid row rowIndex + i, including its key, form the base record.
          // A row without a complete set of values aborts the paste.
          objValue = GManager.GetDataValue((rowIndex + i), strMaterial);
          if (DBNull.Value.Equals(objValue))
            return false;
          if (!int.TryParse(objValue.ToString(), out refKey))
            return false;
          regsm.GmatK = _refGmatKList[refKey];

          objValue = GManager.GetDataValue((rowIndex + i), strParameter);
          if (DBNull.Value.Equals(objValue))
            return false;
          if (!int.TryParse(objValue.ToString(), out refKey))
            return false;
          regsm.nParameter = refKey;

          objValue = GManager.GetDataValue((rowIndex + i), strMean);
          if (DBNull.Value.Equals(objValue))
            return false;
          if (!double.TryParse(objValue.ToString(), out regsm.dMean))
            return false;

          objValue = GManager.GetDataValue((rowIndex + i), strDelta);
          if (DBNull.Value.Equals(objValue))
            return false;
          if (!double.TryParse(objValue.ToString(), out regsm.dDelta))
            return false;

          objValue = GManager.GetDataValue((rowIndex + i), strStep);
          if (DBNull.Value.Equals(objValue))
            return false;
          if (!int.TryParse(objValue.ToString(), out regsm.nStep))
            return false;

          objValue = GManager.GetDataValue((rowIndex + i), strMin);
          if (DBNull.Value.Equals(objValue))
            return false;
          if (!double.TryParse(objValue.ToString(), out regsm.dMin))
            return false;

          objValue = GManager.GetDataValue((rowIndex + i), strMax);
          if (DBNull.Value.Equals(objValue))
            return false;
          if (!double.TryParse(objValue.ToString(), out regsm.dMax))
            return false;

          objValue = GManager.GetDataValue((rowIndex + i), strKey);
          if (DBNull.Value.Equals(objValue))
            return false;
          if (!uint.TryParse(objValue.ToString(), out regsmK))
            return false;

          refGrdKey.Add(regsmK);
          grdData.Add(regsm);
        }


        // ModifyData 정보
        for (int i = 0; i < totRow; i++)
        {
          // Pasted cell (i, j) lands on model column colIndex + j, from 1 (Material) to 7 (Max).
          // For example, two columns pasted at colIndex 3 set Mean from j = 0 and Delta from j =
          // 1. Min and Max are not recomputed from a new Mean, Delta or Step here.
          for (int j = (totCol - 1); j > -1; j--)
          {
            objValue = dt.Rows[i][j];
            int refKey = 0;

            if (colIndex + j == 1) // Material
            {
              if (!int.TryParse(objValue.ToString(), out refKey))
                return false;
              if ((refKey < 0) || (refKey >= _refGmatKList.Length))
                return false;
              grdData[i].GmatK = _refGmatKList[refKey];
            }
            else if (colIndex + j == 2) // Parameter
            {
              if (!int.TryParse(objValue.ToString(), out refKey))
                return false;
              grdData[i].nParameter = refKey;
            }
            else if (colIndex + j == 3) // Mean
            {
              if (!double.TryParse(objValue.ToString(), out grdData[i].dMean))
                return false;
            }
            else if (colIndex + j == 4) // Delta
            {
              if (!double.TryParse(objValue.ToString(), out grdData[i].dDelta))
                return false;
            }
            else if (colIndex + j == 5) // Step
            {
              if (!int.TryParse(objValue.ToString(), out grdData[i].nStep))
                return false;
            }
            else if (colIndex + j == 6) // Min
            {
              if (!double.TryParse(objValue.ToString(), out grdData[i].dMin))
                return false;
            }
            else if (colIndex + j == 7) // Max
            {
              if (!double.TryParse(objValue.ToString(), out grdData[i].dMax))
                return false;
            }
          }
        }

        if (!CheckParameterToMultiRow(refGrdKey, grdData))
          return false;

        if (!docPoint.attrAdapter.ModifyGmas(refGrdKey, grdData))
          return false;

        GManager.BeginUpdate();
        // Pasted values are copied into the bound table while unique constraints are locked.
        GManager.LockUniqueContraints();
        {
          DataTable grdT = GManager.GetDataTable();
          // Grid indices are one based because of the header, while DataTable indices are zero
          // based. So grid cell (2, 3) is table row 1, column 2, which is the Mean column.
          for (int i = 0; i < totRow; i++)
            for (int j = 0; j < totCol && colIndex - 1 + j < grdT.Columns.Count; j++)
              grdT.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
        }
        GManager.EndUpdate();
        GManager.UnLockUniqueContraints();
      }

      GManager.Refresh();
      return true;
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
    }

    /// <summary>
    /// Forwards F1 help to the main form's online help when the database is connected and the main
    /// form exists.
    /// </summary>
    private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
    {
      DBAdapter docPoint = DBAdapter.GetDocPoint();

      if (docPoint.isConnectDB())
      {
        FormMainBase cui = docPoint.CtrlManager.FormMain;

        if (null != cui)
          cui.ExecuteOnlineHelp(sender, hlpevent);
      }
    }

    /// <summary>
    /// Only a Material or Parameter change is written at once: an existing record is modified,
    /// otherwise a placeholder record is created through OnInsertPartialRecord. Changes to other
    /// columns only cause a refresh.
    /// </summary>
    private void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
    {
      gdbAdapter.T_GMAS_CS regsm = new gdbAdapter.T_GMAS_CS();
      DBAdapter docPoint = DBAdapter.GetDocPoint();
      uint bgK = GetKeybyRow(rowIndex);

      GManager.BeginUpdate();

      if (colIndex == NameToModelColIndex(strMaterial) || colIndex == NameToModelColIndex(strParameter))
      {
        docPoint.isConnectDB();
        if (docPoint.attrAdapter.GetGmas(bgK, regsm))
          OnModifyRecord(rowIndex, null);
        else
          OnInsertPartialRecord(rowIndex);
      }

      GManager.EndUpdate();
      GManager.Refresh();
    }


    // Mean / Delta / Step
    private void OnCellEditingCompleted(int rowIndex, int colIndex)
    {
      // Runs for Mean, Delta or Step only, and a cell that fails to parse counts as 0. Min is mean
      // − delta × step and Max is mean + delta × step, so mean 20, delta 2 and step 3 give Min 14
      // and Max 26.
      if (colIndex == NameToModelColIndex(strMean) || colIndex == NameToModelColIndex(strDelta) || colIndex == NameToModelColIndex(strStep))
      {
        double mean = 0.0;
        double delta = 0.0;
        int step = 0;

        object cellValue = GManager.GetDataValue(rowIndex, strMean);
        double.TryParse(cellValue.ToString(), out mean);
        cellValue = GManager.GetDataValue(rowIndex, strDelta);
        double.TryParse(cellValue.ToString(), out delta);
        cellValue = GManager.GetDataValue(rowIndex, strStep);
        int.TryParse(cellValue.ToString(), out step);
       
        double min = mean - delta * step;
        double max = mean + delta * step;

        GManager.SetDataValue(rowIndex, strMin, min); 
        GManager.SetDataValue(rowIndex, strMax, max);       
      }
    }

    #endregion 콜백함수


    #region ' Component Designer 생성 코드 
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Grid control whose GridManager, held in GManager, carries all row data and callbacks for
    /// this page.
    /// </summary>
    private MAF.UI.Forms.Grid.MIDASGridPreComponent SensGrid;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Method Custom Code - Form Designer 로 사용한 생성코드 
    /// </summary> 
    private void InitializeComponent()
    {
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      this.SensGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
      this.SuspendLayout();
      // 
      // SensGrid
      // 
      this.SensGrid.AutoSize = true;
      gridBaseStyle1.Name = "Row Header";
      gridBaseStyle1.StyleInfo.BaseStyle = "Header";
      gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
      gridBaseStyle1.StyleInfo.Enabled = true;
      gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
      gridBaseStyle2.Name = "MIDAS Header";
      gridBaseStyle2.StyleInfo.AutoSize = true;
      gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
      gridBaseStyle3.Name = "Column Header";
      gridBaseStyle3.StyleInfo.BaseStyle = "Header";
      gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
      gridBaseStyle3.StyleInfo.Enabled = false;
      gridBaseStyle3.StyleInfo.Font.Bold = false;
      gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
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
      this.SensGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
      this.SensGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.SensGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(((int)(0)), 35)});
      this.SensGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT;
      this.SensGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
      this.SensGrid.Location = new System.Drawing.Point(3, 5);
      this.SensGrid.Name = "SensGrid";
      this.SensGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(((int)(0)), 21)});
      this.SensGrid.Size = new System.Drawing.Size(728, 461);
      this.SensGrid.TabIndex = 12;
      this.SensGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
      // GroundMaterialStatisticSensPage
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.SensGrid);
      this.Name = "GroundMaterialStatisticSensPage";
      this.Size = new System.Drawing.Size(734, 470);
      this.Load += new System.EventHandler(OnLoadForm);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(OnHelpRequested);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }



 
}
