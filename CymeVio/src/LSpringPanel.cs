/*
 * Shows linear spring property records in a grid bound to a DataTable, and writes every insert,
 * edit, delete and paste back to the model database through the DBAdapter attribute adapter. The
 * constructor builds the table columns from the header list, gives the grid manager a set of
 * callbacks, then loads the records held in FPropTableData. The grid manager calls those callbacks
 * on each user action. Each callback reads the row into an LSPRING, converts it to database
 * records, and returns false to reject the change when a cell is empty, a value fails to parse or
 * a database call fails. Grid column numbers are one higher than DataTable column numbers because
 * grid column 0 is the row header, so HEADER values get +1 wherever the grid is addressed by
 * number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;
using GTS2D_adp;


namespace CymeVio
{
  public partial class LSpringPanel : UserControl, ObserverLanguage
  {
    /// <summary>
    /// Column order of the DataTable, matching the header list; DataTable column n appears at grid
    /// column n + 1.
    /// </summary>
    private enum HEADER
    {
      ID = 0, NAME, Kx, Ky, Kr, IRYL, alpae, betae, IUSTX, IUSTY, IUSTR
    };
    
    /// <summary>
    /// Supplies the headers, default values, the initial record list and the conversion from
    /// LSPRING to database records.
    /// </summary>
    private FPropTableData _data;
    
    private GridPreManager _gridManager;
    /// <summary>
    /// Set from the designer grid in the constructor; the callbacks registered in InitializeTable
    /// are bound to whichever manager is set at that moment.
    /// </summary>
    public GridPreManager GridManager { get { return _gridManager; } set { _gridManager = value; } }
    
    /// <summary>
    /// Header names from GetHeaderList. They name the DataTable columns and are also used to
    /// address cells by name and in empty-cell messages, so their order must match HEADER.
    /// </summary>
    private List<string> _aHeader;




    /// <summary>
    /// InitializeComponent must run first so that LSpringGrid exists. InitializeTable must come
    /// before InitGrid because InitGrid fills the DataTable that SetTableHeader creates.
    /// </summary>
    public LSpringPanel(FPropTableData data)
    {
      InitializeComponent();
      GridManager     = LSpringGrid.GridManager;

      _data = data;

      InitializeTable();
      InitGrid();
    }

    ~LSpringPanel()
    {
    }

    private void ApplyLanguage()
    {
    }

    /// <summary>
    /// Inside one update block the grid is cleared, the callbacks are hooked and the columns are
    /// created; styles and sizes are applied after that so they act on the new columns.
    /// </summary>
    private void InitializeTable()
    {
      GridManager.BeginUpdate();

      GridManager.ClearGrid();

      GridManager.ValidateError        = OnValidateError;
      GridManager.PrepareViewStyleInfo = OnPrepareViewStyleInfo;
      GridManager.INSRecord            = OnInsertRecord;
      GridManager.MODRecord            = OnModifyRecord;
      GridManager.DELRecord            = OnDeleteRecord;
      GridManager.PasteClipboard       = OnPasteClipboard;
      
      SetTableHeader();

      GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

      List<GridRangeStyle> aGridRangeStyle = new List<GridRangeStyle>();

      GridRangeStyle gridRangeStyle;
      // Grid column 1 is the ID column; it is greyed and read-only because IDs come from database
      // keys, not from the user.
      GridStyleHelper.MakeTextBoxCellType_Right(out gridRangeStyle, GridRangeInfo.Cols(1, 1), typeof(uint));
      gridRangeStyle.StyleInfo.BackColor  = Color.WhiteSmoke;
      gridRangeStyle.StyleInfo.Enabled    = false;
      gridRangeStyle.StyleInfo.ReadOnly   = true;
      aGridRangeStyle.Add(gridRangeStyle);
      GridManager.SetGridRangeStyles(aGridRangeStyle);

      List<GridColWidth> aGridColWidth = new List<GridColWidth>();
      // Widths are ID 30, NAME 40 and Kx 80; indices 6 to 11 get 60 and the rest get 70. For
      // example, index 7 (alpae) gets 60 and index 3 (Ky) gets 70.
      int nCol = _data.GetPropColumnNum(PageType.SPRO_LSPRING);
      for (int i=0; i<nCol; ++i)
      {
        if (i == (int)HEADER.ID)
          aGridColWidth.Add(new GridColWidth(i, 30));
        else if (i == (int)HEADER.NAME)
          aGridColWidth.Add(new GridColWidth(i, 40));
        else if (i == (int)HEADER.Kx)
          aGridColWidth.Add(new GridColWidth(i, 80));
        else if (i > (int)HEADER.IRYL && i < 12)
          aGridColWidth.Add(new GridColWidth(i, 60));
        else
          aGridColWidth.Add(new GridColWidth(i, 70));
      }
      GridManager.SetColWidthInfo(aGridColWidth);

      List<GridRowHeight> aGridRowHeight = new List<GridRowHeight>();
      // Row 0 is the column header row, made taller than the data rows.
      aGridRowHeight.Add(new GridRowHeight(0, 30));
      GridManager.SetRowHeightInfo(aGridRowHeight);

      GridManager.SetPreOrderList(1, 0);
      GridManager.InitializeHeaderDataForSort();
      GridManager.EndUpdate();
      GridManager.Refresh();
    }

    private void SetTableHeader()
    {
      DataTable dt = new DataTable("LSpring");
      
      _aHeader = _data.GetHeaderList(PageType.SPRO_LSPRING);

      DataColumn dc;
      for (int col = 0; col < _aHeader.Count; col++)
      {
        dc = dt.Columns.Add(_aHeader[col]);
        SetTabelColumn(col, ref dc);
      }

      GridManager.SetDataTable(dt);
    }

    /// <summary>
    /// Gives a column its type, null rule and default value. Unique is cleared so duplicate values
    /// are accepted in every column.
    /// </summary>
    private void SetDataColumn(ref DataColumn dc, bool bNull, Type type, object value)
    {
      dc.DataType     = type;
      dc.AllowDBNull  = bNull;
      dc.DefaultValue = value;
      dc.Unique       = false;
    }

    /// <summary>
    /// NAME, Kx, Ky and Kr reject DBNull; the other columns accept it. The ID default of 0 marks a
    /// row with no database key yet, which OnModifyRecord and OnDeleteRecord test for. Other
    /// defaults come from GetDefault_LSPRING, so a new grid row starts with the same values an
    /// inserted record would get.
    /// </summary>
    private void SetTabelColumn(int nCol, ref DataColumn dc)
    {
      LSPRING data = _data.GetDefault_LSPRING();
      switch (nCol)
      {
        case (int)HEADER.ID:     SetDataColumn(ref dc, true,  typeof(uint),    0);        break;
        case (int)HEADER.NAME:   SetDataColumn(ref dc, false, typeof(string),  string.Empty);  break;
        case (int)HEADER.Kx:     SetDataColumn(ref dc, false, typeof(double),  data.Kx);           break;
        case (int)HEADER.Ky:     SetDataColumn(ref dc, false, typeof(double),  data.Ky);           break;
        case (int)HEADER.Kr:     SetDataColumn(ref dc, false, typeof(double),  data.Kr);           break;
        case (int)HEADER.IRYL:   SetDataColumn(ref dc, true,  typeof(uint  ),  data.IRYL);         break;
        case (int)HEADER.alpae:  SetDataColumn(ref dc, true,  typeof(double),  data.alpae);        break;
        case (int)HEADER.betae:  SetDataColumn(ref dc, true,  typeof(double),  data.betae);        break;
        case (int)HEADER.IUSTX:  SetDataColumn(ref dc, true,  typeof(double),  data.IUSTX);        break;
        case (int)HEADER.IUSTY:  SetDataColumn(ref dc, true,  typeof(double),  data.IUSTY);        break;
        case (int)HEADER.IUSTR:  SetDataColumn(ref dc, true,  typeof(double),  data.IUSTR);        break;
        default: break;
      }
    }

    /// <summary>
    /// Rebuilds the rows from _data.m_lspringL in list order. It then places the cursor on the ID
    /// cell of the first data row (grid row 1, grid column 1).
    /// </summary>
    private void InitGrid()
    {
      DataTable dt = GridManager.GetDataTable();
      GridManager.BeginUpdate();
      dt.Clear();
      for (int row = 0; row < _data.m_lspringL.Count; row++)
      {
        DataRow dr = dt.NewRow();
        SetGridData(ref dr, _data.m_lspringL[row]);
        dt.Rows.Add(dr);
      }
      
      GridManager.EndUpdate();
      GridManager.Refresh();
      GridManager.CurrentCellMoveTo(1, (int)HEADER.ID + 1);
    }

    /// <summary>
    /// Writes every field, including ID, into the DataTable row by HEADER index; used for the
    /// initial load and for rows added by paste.
    /// </summary>
    private void SetGridData(ref DataRow dr, LSPRING data)
    {
      dr[(int)HEADER.ID    ] = data.ID;
      dr[(int)HEADER.NAME  ] = data.Name;
      dr[(int)HEADER.Kx    ] = data.Kx;
      dr[(int)HEADER.Ky    ] = data.Ky;
      dr[(int)HEADER.Kr    ] = data.Kr;
      dr[(int)HEADER.IRYL  ] = data.IRYL;
      dr[(int)HEADER.alpae ] = data.alpae;
      dr[(int)HEADER.betae ] = data.betae;
      dr[(int)HEADER.IUSTX ] = data.IUSTX;
      dr[(int)HEADER.IUSTY ] = data.IUSTY;
      dr[(int)HEADER.IUSTR ] = data.IUSTR;
    }

    /// <summary>
    /// Reads grid row rowIndex from NAME through IUSTR into lspring and leaves ID untouched. It
    /// stops at the first problem: an empty cell shows a message through CheckNull, while a value
    /// that does not parse returns false with no message. Fields read before a failure stay changed
    /// in lspring.
    /// </summary>
    private bool GetDataValue(int rowIndex, ref LSPRING lspring)
    {
      int col = (int)HEADER.NAME;
      object value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  lspring.Name  = value.ToString();

      col = (int)HEADER.Kx;
      value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  if (!double.TryParse(value.ToString(), out lspring.Kx))  return false;

      col = (int)HEADER.Ky;
      value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  if (!double.TryParse(value.ToString(), out lspring.Ky))  return false;

      col = (int)HEADER.Kr;
      value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  if (!double.TryParse(value.ToString(), out lspring.Kr))  return false;

      col = (int)HEADER.IRYL;
      // IRYL is the only integer field, so text such as 1.0 fails to parse and rejects the row.
      value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  if (!int.TryParse(value.ToString(), out lspring.IRYL))  return false;

      col = (int)HEADER.alpae;
      value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  if (!double.TryParse(value.ToString(), out lspring.alpae))  return false;

      col = (int)HEADER.betae;
      value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  if (!double.TryParse(value.ToString(), out lspring.betae))  return false;

      col = (int)HEADER.IUSTX;
      value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  if (!double.TryParse(value.ToString(), out lspring.IUSTX))  return false;

      col = (int)HEADER.IUSTY;
      value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  if (!double.TryParse(value.ToString(), out lspring.IUSTY))  return false;

      col = (int)HEADER.IUSTR;
      value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;  if (!double.TryParse(value.ToString(), out lspring.IUSTR))  return false;

      return true;
    }

    /// <summary>
    /// Returns false only for DBNull. The message inserts the column header into the localized
    /// empty-value text, with the product name as its title.
    /// </summary>
    private bool CheckNull(object data, string strCol)
    {
      if (DBNull.Value.Equals(data))
      {
        MessageBox.Show(String.Format(TM._LS("IDS_ERROR_EMPTY_"), strCol), DBAdapter.GetProductName());
        return false;
      }

      return true;
    }
    private void OnValidateError(GridValidateErrorInfo errorInfo)
    {
      PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
    }

    /// <summary>
    /// Called for each cell when it is drawn. For data rows it reads the IRYL text and, if that
    /// text is not empty, enables grid columns 7 and 8 (alpae and betae) when IRYL is nonzero and
    /// disables them otherwise. Disabled cells get white text on WhiteSmoke, which hides their
    /// values. For example, IRYL 0 greys both damping cells of that row, while IRYL 1 shows them
    /// white and editable.
    /// </summary>
    private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
    {
      // Header row 0 keeps its own style.
      if (e.RowIndex == 0)
        return;

      // Reads the cell by column name, because the header text is also the DataTable column name.
      string text = GridManager.GetCellText(e.RowIndex, _aHeader[(int)HEADER.IRYL]);
      if (e.RowIndex > 0 && e.RowIndex < GridManager.GetRowCount() && text != string.Empty)
      {
        uint data = Convert.ToUInt32(text);
        bool bEnable = false;
        if (data == 0)
          bEnable = false;
        else
          bEnable = true;
        int col = (int)HEADER.alpae + 1;
        int col2 = (int)HEADER.betae + 1;
        if (e.ColIndex == col || e.ColIndex == col2)
        {
          e.Style.Enabled = bEnable;
          e.Style.BackColor = bEnable ? Color.White : Color.WhiteSmoke;
          e.Style.TextColor = bEnable ? Color.Black : Color.White;
        }
      }
    }

    /// <summary>
    /// Saves a newly entered row. It reads the values over the defaults, asks the adapter for a new
    /// key, converts the values into the two database records and adds them. The key is then
    /// written into the grid's ID cell so that later modify and delete calls find the record. On
    /// any failure the ID cell is left unchanged and false is returned.
    /// </summary>
    private bool OnInsertRecord(int rowIndex)
    {
      LSPRING lspring = _data.GetDefault_LSPRING();
      if (!GetDataValue(rowIndex, ref lspring))
        return false;

      DBAdapter ad = DBAdapter.GetDocPoint();
      if (!ad.isConnectDB())
        return false;
      lspring.ID = ad.attrAdapter.GetSproNewKey();

      T_SPRO_D_CS tSPRO_D = new T_SPRO_D_CS();
      T_SPRO_FLIP_LSPRING_CS tSPRO_FLIP_LSPRING_Data = new T_SPRO_FLIP_LSPRING_CS();

      _data.ConvertData_LSPRING(lspring, ref tSPRO_D, ref tSPRO_FLIP_LSPRING_Data);

      if (!ad.attrAdapter.AddSproFlipLSpring(lspring.ID, tSPRO_D, tSPRO_FLIP_LSPRING_Data))
        return false;

      int col = (int)HEADER.ID;
      GridManager.SetDataValue(rowIndex, _aHeader[col], lspring.ID);

      return true;
    }

    /// <summary>
    /// Updates the database record for a row that already has a nonzero ID. The existing record is
    /// read first so its colour can be kept: ConvertData_LSPRING refills tSpro_D, so nColor is
    /// saved before the conversion and restored after it. The same ID is passed as both the old and
    /// the new key, so the key never changes here.
    /// </summary>
    private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
    {
      LSPRING lspring = _data.GetDefault_LSPRING();

      int col = (int)HEADER.ID;
      object value = GridManager.GetDataValue(rowIndex, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;
      if (!uint.TryParse(value.ToString(), out lspring.ID))  return false;
      if (lspring.ID == 0)
        return false;

      if (!GetDataValue(rowIndex, ref lspring))
        return false;

      DBAdapter ad = DBAdapter.GetDocPoint();
      if (!ad.isConnectDB())
        return false;

      T_SPRO_D_CS tSpro_D = new T_SPRO_D_CS();
      if (!ad.attrAdapter.GetSpro(lspring.ID, tSpro_D))
        return false;

      uint nColor = tSpro_D.nColor;

      T_SPRO_FLIP_LSPRING_CS tSpro_LSPRING = new T_SPRO_FLIP_LSPRING_CS();

      _data.ConvertData_LSPRING(lspring, ref tSpro_D, ref tSpro_LSPRING);

      tSpro_D.nColor = nColor;

      return ad.attrAdapter.ModifySproFlipLSpring(lspring.ID, lspring.ID, tSpro_D, tSpro_LSPRING);
    }

    /// <summary>
    /// Deletes rows top through bottom, inclusive, from the database one key at a time. A row whose
    /// ID is 0 has no database record, so it is skipped. If a delete fails part-way, the records
    /// deleted before it stay deleted.
    /// </summary>
    private bool OnDeleteRecord(int top, int bottom)
    {
      DBAdapter ad = DBAdapter.GetDocPoint();
      if (!ad.isConnectDB())
        return false;

      uint key = 0;
      for (int row = top; row <= bottom; row++)
      {
        object value = GridManager.GetDataValue(row, (int)HEADER.ID + 1);
        if (DBNull.Value.Equals(value))
          return false;
        if (!uint.TryParse(value.ToString(), out key))
          return false;

        if (key == 0)
          continue;
        if (!ad.attrAdapter.DelSpro(key))
          return false;
      }

      return true;
    }
    /// <summary>
    /// Handles a paste in two modes. On the add-new row, every clipboard row becomes a new record
    /// with a fresh key. Otherwise the clipboard overwrites existing rows, starting at rowIndex and
    /// colIndex. In both modes all pasted values are checked before the database call, and the grid
    /// is updated only after the database accepts the batch.
    /// </summary>
    private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
    {
      DBAdapter ad = DBAdapter.GetDocPoint();
      if (!ad.isConnectDB())
        return false;

      List<LSPRING> lspringL = new List<LSPRING>();
      List<uint> keyL = new List<uint>();

      object value;
      int nrow = dt.Rows.Count;
      int ncol = dt.Columns.Count;
      if (GridManager.IsAddNew()) //add table data
      {
        // Pasted columns start at NAME, so at least NAME, Kx, Ky and Kr must be present; fields
        // beyond the pasted columns keep their defaults.
        if (ncol < 4)
          return false;

        for (int i = 0; i < nrow; i++)
        {
          LSPRING lspring = _data.GetDefault_LSPRING();
          for (int c = ncol - 1; c > -1; c--)
          {
            // Clipboard column c maps to HEADER c + 1, so ID is never pasted. For example, four
            // columns fill NAME, Kx, Ky and Kr. Columns past IUSTR match no branch and are
            // ignored.
            int col = c + 1;
            value = dt.Rows[i][c];

            if (col == (int)HEADER.NAME)
            {
              // An empty or DBNull name rejects the whole paste, since DBNull converts to an empty
              // string.
              if (value.ToString() == "")   return false;
              lspring.Name = value.ToString();
            }
            else if (col == (int)HEADER.Kx)
            {
              if (!double.TryParse(value.ToString(), out lspring.Kx))  return false;
            }
            else if (col == (int)HEADER.Ky)
            {
              if (!double.TryParse(value.ToString(), out lspring.Ky))  return false;
            }
            else if (col == (int)HEADER.Kr)
            {
              if (!double.TryParse(value.ToString(), out lspring.Kr))  return false;
            }
            else if (col == (int)HEADER.IRYL)
            {
              if (!int.TryParse(value.ToString(), out lspring.IRYL))  return false;
            }
            else if (col == (int)HEADER.alpae)
            {
              if (!double.TryParse(value.ToString(), out lspring.alpae))  return false;
            }
            else if (col == (int)HEADER.betae)
            {
              if (!double.TryParse(value.ToString(), out lspring.betae))  return false;
            }
            else if (col == (int)HEADER.IUSTX)
            {
              if (!double.TryParse(value.ToString(), out lspring.IUSTX))  return false;
            }
            else if (col == (int)HEADER.IUSTY)
            {
              if (!double.TryParse(value.ToString(), out lspring.IUSTY))  return false;
            }
            else if (col == (int)HEADER.IUSTR)
            {
              if (!double.TryParse(value.ToString(), out lspring.IUSTR))  return false;

            }
          }
          lspringL.Add(lspring);
          // New keys follow the current largest key. If that key is 20 and three rows are pasted,
          // the rows get 21, 22 and 23. All keys are taken before any record is added, so they
          // stay consecutive within the batch.
          uint key = ad.attrAdapter.GetSproLargeKey() + (uint)(i + 1);
          keyL.Add(key);
        }

        List<T_SPRO_D_CS> tSpro_DL = new List<T_SPRO_D_CS>();
        List<T_SPRO_FLIP_LSPRING_CS> tLSpringL = new List<T_SPRO_FLIP_LSPRING_CS>();

        _data.ConvertData_LSPRING(lspringL, ref tSpro_DL, ref tLSpringL);

        // All records are added in one call, and nothing reaches the grid unless that call
        // succeeds.
        if (!ad.attrAdapter.AddSproFlipLSpring(keyL, tSpro_DL, tLSpringL))
          return false;

        DataRow dr = null;
        GridManager.BeginUpdate();
        for (int row = 0; row < tSpro_DL.Count; row++)
        {
          dr = GridManager.GetNewRow();
          SetGridData(ref dr, lspringL[row]);
          // The new key replaces the ID that SetGridData copied from the default record.
          dr[(int)HEADER.ID] = keyL[row];

          // A failed insert stops at that row, and the rows inserted before it stay in the grid.
          // EndUpdate is still called so the update block is closed.
          if (!GridManager.InsertRecord(dr))
          {
            GridManager.EndUpdate();
            return false;
          }
        }
        GridManager.EndUpdate();
        GridManager.Refresh();
      }
      else
      {
        lspringL.Clear();
        keyL.Clear();
        List<uint> nColorL = new List<uint>();

        // In the first pass, the full current values of every target row and its stored colour are
        // read, so the pasted cells can be laid over them. Every target row must have an ID and
        // valid values, or the paste is rejected before the database is touched.
        for (int i = 0; i < nrow; i++)
        {
          int row = rowIndex + i;
          LSPRING lspring = _data.GetDefault_LSPRING();
          int col = (int)HEADER.ID;
          value = GridManager.GetDataValue(row, col + 1);  if (!CheckNull(value, _aHeader[col])) return false;
          if (!uint.TryParse(value.ToString(), out lspring.ID))  return false;
          keyL.Add(lspring.ID);

          if (!GetDataValue(row, ref lspring))
            return false;
          lspringL.Add(lspring);

          T_SPRO_D_CS tSProD = new T_SPRO_D_CS();
          if (!ad.attrAdapter.GetSpro(lspring.ID, tSProD))
            return false;

          nColorL.Add(tSProD.nColor);
        }

        for (int r = 0; r < nrow; r++)
        {
          LSPRING lspring = lspringL[r];
          for (int c = ncol - 1; c > -1; c--)
          {
            value = dt.Rows[r][c];
            // Turns the grid column into a HEADER index. Pasting at colIndex 3 puts clipboard
            // column 0 on index 2 (Kx) and clipboard column 1 on Ky. A clipboard cell that lands
            // on the ID column matches no branch, so the key is never changed.
            int col = colIndex - 1 + c;
            if (col == (int)HEADER.NAME)
            {
              if (value.ToString() == string.Empty)  return false;
              lspring.Name = value.ToString();
            }
            else if (col == (int)HEADER.Kx)
            {
              if (!double.TryParse(value.ToString(), out lspring.Kx))  return false;
            }
            else if (col == (int)HEADER.Ky)
            {
              if (!double.TryParse(value.ToString(), out lspring.Ky))  return false;

            }
            else if (col == (int)HEADER.Kr)
            {
              if (!double.TryParse(value.ToString(), out lspring.Kr))  return false;
            }
            else if (col == (int)HEADER.IRYL)
            {
              if (!int.TryParse(value.ToString(), out lspring.IRYL))  return false;
            }
            else if (col == (int)HEADER.alpae)
            {
              if (!double.TryParse(value.ToString(), out lspring.alpae))  return false;
            }
            else if (col == (int)HEADER.betae)
            {
              if (!double.TryParse(value.ToString(), out lspring.betae))  return false;
            }
            else if (col == (int)HEADER.IUSTX)
            {
              if (!double.TryParse(value.ToString(), out lspring.IUSTX))  return false;
            }
            else if (col == (int)HEADER.IUSTY)
            {
              if (!double.TryParse(value.ToString(), out lspring.IUSTY))  return false;
            }
            else if (col == (int)HEADER.IUSTR)
            {
              if (!double.TryParse(value.ToString(), out lspring.IUSTR))  return false;
            }
          }
          lspringL[r] = lspring;
        }

        List<T_SPRO_D_CS> tSPRO_DL = new List<T_SPRO_D_CS>();
        List<T_SPRO_FLIP_LSPRING_CS> tLSpringL = new List<T_SPRO_FLIP_LSPRING_CS>();

        _data.ConvertData_LSPRING(lspringL, ref tSPRO_DL, ref tLSpringL);

        // Colours are restored only when the conversion produced one record per row; otherwise the
        // converted colours are kept.
        if (tSPRO_DL.Count == nColorL.Count)
        {
          for (int i = 0; i < tSPRO_DL.Count; i++)
            tSPRO_DL[i].nColor = nColorL[i];
        }

        if (!ad.attrAdapter.ModifySproFlipLSpring(keyL, keyL, tSPRO_DL, tLSpringL))
          return false;

        // The pasted values, except any on the ID column, are copied straight into the DataTable.
        // Grid row rowIndex is table row rowIndex - 1, and grid column colIndex is table column
        // colIndex - 1. Unique constraints are locked during the copy and unlocked after EndUpdate.
        GridManager.BeginUpdate();
        GridManager.LockUniqueContraints();

        DataTable dt_grid = GridManager.GetDataTable();
        for (int i = 0; i < nrow; i++)
          for (int j = 0; j < ncol && colIndex - 1 + j < dt_grid.Columns.Count; j++)
            if (colIndex - 1 + j != (int)HEADER.ID)
              dt_grid.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];

        GridManager.EndUpdate();
        GridManager.UnLockUniqueContraints();
      }
      GridManager.Refresh();
      return true;
    }
    #region ObserverLanguage

    /// <summary>
    /// Language change notifications are forwarded to ApplyLanguage.
    /// </summary>
    void ObserverLanguage.LangUpdate()
    {
      ApplyLanguage();
    }

    #endregion
  }
}
