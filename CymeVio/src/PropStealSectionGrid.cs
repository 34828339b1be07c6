using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;

using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;

namespace CymeVio
{
  public partial class PropStealSectionGrid : MIDASGridEditComponent, DBUpdateConnector
  {
    /// <summary>
    /// Container created in InitializeComponent and released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;

    // Need to manage/free memory before form is deleted.
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit Dispose (disposing true), not from a
      // finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      // The base grid component is disposed on both paths.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Autoscaling is turned off so the fixed pixel widths and heights set in InitGridByType are
    /// not rescaled.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = AutoScaleMode.None;
    }

    /// <summary>
    /// Owning property form; nearly every method reads _parent.Steal, so it must be set before
    /// Initialize runs.
    /// </summary>
    SLFKPropertyForm _parent = null;
    public PropStealSectionGrid(SLFKPropertyForm parent)
    {
      _parent = parent;
      // _parent is assigned first because Initialize reads _parent.Steal; a null parent would
      // throw here in InitGridByType.
      InitializeComponent();

      Initialize();
    }

    /// <summary>
    /// Initailize() calls when PropertyGrid updated.
    /// </summary>
    internal void Initialize()
    {
      GridManager.ClearGrid();  // Clean before Init.
      // The layout must exist before Data2Dlg, which writes into its rows and reads its cell
      // styles.
      InitGridByType();
      Data2Dlg();

      // The callbacks are assigned, not added, so calling Initialize again replaces them rather
      // than stacking them.
      GridManager.CELLButtonClicked = OnCellButtonClicked; ;
      GridManager.CELLCanged = OnCellChanged;
      GridManager.CELLEditingComplete = OnEditComplete;
    }

    public void InitGridByType()
    {
      // All layout changes are applied between BeginUpdate and EndUpdate so the grid redraws once.
      this.GridManager.BeginUpdate();

      GridManager.ClearGrid();  // Clean before Init.

      GridParam gridParam = new GridParam();

      int col_0_width = 123;
      int col_1_width = 106;
      int col_2_width = 70;

      int nRow = 0;
      // nType 0 gives 8 data rows, or 9 when nPileType is 3 (for the extra A/B row); nType 1 gives
      // 9; nType 2 gives 8. Any other nType leaves nRow at 0, so only the header row is built.
      switch (_parent.Steal.nType)
      {
        case 0:
          nRow = 8;
          if (_parent.Steal.nPileType == 3)
            nRow++;
          break;
        case 1:
          nRow = 9;
          break;
        case 2:
          nRow = 8;
          break;
      } // end switch
      gridParam.m_nRowHeaderCount = 1;
      gridParam.m_nColHeaderCount = 1;

      // Header row 0 and header column 0 get zero size, which hides them; data starts at row 1 and
      // column 1.
      gridParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
      gridParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));

      // For nType 1 this gives 1 + 9 = 10 rows, so data rows are 1..9, and 1 + 3 = 4 columns, so
      // data columns are 1..3.
      gridParam.m_nRowCount = gridParam.m_nRowHeaderCount + nRow;
      gridParam.m_nColumnCount = gridParam.m_nColHeaderCount + 3;

      int rowStartIndex = gridParam.m_nRowHeaderCount;        // +1
      int colStartIndex = gridParam.m_nColHeaderCount;        // +1
      int nRowHeight = 20;

      for (int rowIndex = rowStartIndex; rowIndex < gridParam.m_nRowCount; rowIndex++)
      {
        // Every data row is given the same 20 px height.
        gridParam.m_aRowHeightInfo.Add(new GridRowHeight(rowIndex, nRowHeight));
      }

      gridParam.m_aColWidthInfo.Add(new GridColWidth(colStartIndex, col_0_width));
      gridParam.m_aColWidthInfo.Add(new GridColWidth(colStartIndex + 1, col_1_width));
      gridParam.m_aColWidthInfo.Add(new GridColWidth(colStartIndex + 2, col_2_width));

      // Height is 20 × (nRow + 2); for nType 1 that is 20 × 11 = 220 px.
      this.Size = new Size(this.Width, nRowHeight * (nRow + 2));

      // Scroll bars are disabled and hidden while AutoScroll is on, and AutoScroll is then turned
      // off, so the control shows no scroll bars.
      this.AutoScroll = true;
      this.HorizontalScroll.Enabled = false;
      this.HorizontalScroll.Visible = false;
      this.VerticalScroll.Enabled = false;
      this.VerticalScroll.Visible = false;
      this.AutoScroll = false;


      GridRangeStyle[] rangeStyles = new GridRangeStyle[5];

      // Column 1 holds static labels on a Control background, column 2 right-aligned double-typed
      // text boxes on white, and column 3 static unit text.
      GridStyleHelper.MakeStaticCellType_CommonFont(out rangeStyles[0], GridRangeInfo.Cols(colStartIndex, colStartIndex), string.Empty);
      rangeStyles[0].StyleInfo.BackColor = System.Drawing.SystemColors.Control;

      gridParam.m_aGridRangeStyles.Add(rangeStyles[0]);

      // Column 2 is typed as double, which the Dlg2Data readers rely on when they cast cell values
      // with (double).
      GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyles[1], GridRangeInfo.Cols(colStartIndex + 1, colStartIndex + 1), typeof(double));
      rangeStyles[1].StyleInfo.BackColor = System.Drawing.Color.White;

      gridParam.m_aGridRangeStyles.Add(rangeStyles[1]);

      GridStyleHelper.MakeStaticCellType_RegularFont(out rangeStyles[2], GridRangeInfo.Cols(colStartIndex + 2, colStartIndex + 2), string.Empty);
      rangeStyles[2].StyleInfo.BackColor = System.Drawing.SystemColors.Control;

      gridParam.m_aGridRangeStyles.Add(rangeStyles[2]);

      // Set grid's type
      SetGridStyle(ref gridParam);

      // Column styles are added to m_aGridRangeStyles before the header styles that SetGridStyle
      // appends.
      GridManager.SetImportGridParam(gridParam);
      this.GridManager.EndUpdate();
      this.GridManager.Refresh();
    }

    /// @breif 행 Enable/Disable 변경
    /// <param name="gridModel">그리드 모델</param>
    /// <param name="bEnabled">Enable 여부. 변경할 모유</param>
    /// <param name="row">변경할 그리드의 행 번호</param>
    private void SetRowEnable(ref GridModel gridModel, bool bEnabled, int row)
    {
      // Enables or disables all three cells of a row; disabled text turns WhiteSmoke, the value
      // cell turns Control-coloured, and the unit cell stops being clickable.
      gridModel[row, 1].Enabled = gridModel[row, 2].Enabled = gridModel[row, 3].Enabled = bEnabled;
      gridModel[row, 1].TextColor = gridModel[row, 2].TextColor = gridModel[row, 3].TextColor = (bEnabled == true) ? Color.Black : Color.WhiteSmoke;

      gridModel[row, 2].BackColor = (bEnabled == true) ? Color.White : SystemColors.Control;

      gridModel[row, 3].Clickable = bEnabled;
    }

    /// @breif 행과 열이 겹치는 셀의 Enable/Disable 변경
    /// <param name="gridModel">그리드 모델</param>
    /// <param name="bEnabled">Enable 여부</param>
    /// <param name="row">변경할 그리드의 행 번호</param>
    /// <param name="col">변경할 그리드의 열 번호</param>
    private void SetRowEnable(ref GridModel gridModel, bool bEnabled, int row, int col)
    {
      // Affects one cell only: column 2 toggles between white and Control, every other column is
      // set to Control either way, and Clickable changes only for column 3.
      gridModel[row, col].Enabled = bEnabled;
      if (col == 2)
      {
        gridModel[row, col].BackColor = (bEnabled == true) ? Color.White : SystemColors.Control;
      }
      else
      {
        gridModel[row, col].BackColor = SystemColors.Control;
      }
      if (col == 3)
      {
        gridModel[row, col].Clickable = bEnabled;
      }
    }

    private void SetGridStyle(ref GridParam param)
    {
      // Any nType other than 0, 1 or 2 adds no merged header rows.
      if (_parent.Steal.nType == 0)
      {
        SetGridSheetStyle(ref param);
      }
      else if (_parent.Steal.nType == 1)
      {
        SetGridPipeSheetStyle(ref param);
      }
      else if (_parent.Steal.nType == 2)
      {
        SetGridPipeStyle(ref param);
      }
    }

    private void SetGridSheetStyle(ref GridParam param)
    {
      int nCount = 0; int nStyle = 0;
      GridRangeInfo[] RangeInfo = new GridRangeInfo[3];
      GridRangeStyle[] RangeStyle = new GridRangeStyle[3];

      // Row 1 is merged across columns 1..3 and carries the bold section title.
      RangeInfo[nCount] = GridRangeInfo.Cells(1, 1, 1, 3);
      param.m_aCoveredRangeInfo.Add(RangeInfo[nCount++]);

      GridStyleHelper.MakeStaticCellType_RegularFont(out RangeStyle[nStyle], GridRangeInfo.Cell(1, 1), string.Empty);
      RangeStyle[nStyle].StyleInfo.Text = TM._LS(nameof(PropertyLanguage.IDS_SWX_COMM_SECTION));
      RangeStyle[nStyle].StyleInfo.Font.Bold = true;
      param.m_aGridRangeStyles.Add(RangeStyle[nStyle++]);   // 강선단면

      int col_spacing = 5;
      // With nPileType 3 the extra A/B row pushes the stiffness title from row 5 to row 6,
      // matching the rows used in SheetData2Dlg and SheetDlg2Data.
      if (_parent.Steal.nPileType == 3)
        col_spacing = 6;

      RangeInfo[nCount] = GridRangeInfo.Cells(col_spacing, 1, col_spacing, 3);
      param.m_aCoveredRangeInfo.Add(RangeInfo[nCount++]);

      GridStyleHelper.MakeStaticCellType_RegularFont(out RangeStyle[nStyle], GridRangeInfo.Cell(col_spacing, 1), string.Empty);
      RangeStyle[nStyle].StyleInfo.Text = TM._LS(nameof(PropertyLanguage.IDS_SWX_COMM_STIFFNESS));
      RangeStyle[nStyle].StyleInfo.Font.Bold = true;
      param.m_aGridRangeStyles.Add(RangeStyle[nStyle++]);   // 강선특성
    }

    private void SetGridPipeSheetStyle(ref GridParam param)
    {
      int nCount = 0; int nStyle = 0;
      GridRangeInfo[] RangeInfo = new GridRangeInfo[3];
      GridRangeStyle[] RangeStyle = new GridRangeStyle[3];

      // Pipe-sheet rows: 1 title, 2 D, 3 t, 4 calculation button, 5 effective width B, 6 stiffness
      // title, 7 area, 8 I, 9 Z.
      RangeInfo[nCount] = GridRangeInfo.Cells(1, 1, 1, 3);
      param.m_aCoveredRangeInfo.Add(RangeInfo[nCount++]);

      GridStyleHelper.MakeStaticCellType_RegularFont(out RangeStyle[nStyle], GridRangeInfo.Cell(1, 1), string.Empty);
      RangeStyle[nStyle].StyleInfo.Text = TM._LS(nameof(PropertyLanguage.IDS_SWX_COMM_SECTION));
      RangeStyle[nStyle].StyleInfo.Font.Bold = true;
      param.m_aGridRangeStyles.Add(RangeStyle[nStyle++]);   // 강선단면

      RangeInfo[nCount] = GridRangeInfo.Cells(4, 1, 4, 3);
      param.m_aCoveredRangeInfo.Add(RangeInfo[nCount++]);

      // A click on this merged push-button cell reaches OnCellButtonClicked through the callback
      // set in Initialize, which runs CaclData.
      GridStyleHelper.MakePushButtonCellType_Raised(out RangeStyle[nStyle], GridRangeInfo.Cell(4, 1), TM._LS(nameof(PropertyLanguage.IDS_SWX_COMM_STIFFNESS_CALC)));
      RangeStyle[nStyle].StyleInfo.Font.Bold = true;
      param.m_aGridRangeStyles.Add(RangeStyle[nStyle++]);   // 강선특성 산정

      RangeInfo[nCount] = GridRangeInfo.Cells(6, 1, 6, 3);
      param.m_aCoveredRangeInfo.Add(RangeInfo[nCount++]);

      GridStyleHelper.MakeStaticCellType_RegularFont(out RangeStyle[nStyle], GridRangeInfo.Cell(6, 1), string.Empty);
      RangeStyle[nStyle].StyleInfo.Text = TM._LS(nameof(PropertyLanguage.IDS_SWX_COMM_STIFFNESS));
      RangeStyle[nStyle].StyleInfo.Font.Bold = true;
      param.m_aGridRangeStyles.Add(RangeStyle[nStyle++]);   // 강선특성
    }

    private void SetGridPipeStyle(ref GridParam param)
    {
      int nCount = 0; int nStyle = 0;
      GridRangeInfo[] RangeInfo = new GridRangeInfo[3];
      GridRangeStyle[] RangeStyle = new GridRangeStyle[3];

      // Pipe rows: 1 title, 2 D, 3 tw, 4 calculation button, 5 stiffness title, 6 area, 7 I, 8 Z.
      RangeInfo[nCount] = GridRangeInfo.Cells(1, 1, 1, 3);
      param.m_aCoveredRangeInfo.Add(RangeInfo[nCount++]);

      GridStyleHelper.MakeStaticCellType_RegularFont(out RangeStyle[nStyle], GridRangeInfo.Cell(1, 1), string.Empty);
      RangeStyle[nStyle].StyleInfo.Text = TM._LS(nameof(PropertyLanguage.IDS_SWX_COMM_SECTION));
      RangeStyle[nStyle].StyleInfo.Font.Bold = true;
      param.m_aGridRangeStyles.Add(RangeStyle[nStyle++]);   // 강선단면

      RangeInfo[nCount] = GridRangeInfo.Cells(4, 1, 4, 3);
      param.m_aCoveredRangeInfo.Add(RangeInfo[nCount++]);

      GridStyleHelper.MakePushButtonCellType_Raised(out RangeStyle[nStyle], GridRangeInfo.Cell(4, 1), TM._LS(nameof(PropertyLanguage.IDS_SWX_COMM_STIFFNESS_CALC)));
      RangeStyle[nStyle].StyleInfo.Font.Bold = true;
      param.m_aGridRangeStyles.Add(RangeStyle[nStyle++]);   // 강선특성 산정

      RangeInfo[nCount] = GridRangeInfo.Cells(5, 1, 5, 3);
      param.m_aCoveredRangeInfo.Add(RangeInfo[nCount++]);

      GridStyleHelper.MakeStaticCellType_RegularFont(out RangeStyle[nStyle], GridRangeInfo.Cell(5, 1), string.Empty);
      RangeStyle[nStyle].StyleInfo.Text = TM._LS(nameof(PropertyLanguage.IDS_SWX_COMM_STIFFNESS));
      RangeStyle[nStyle].StyleInfo.Font.Bold = true;
      param.m_aGridRangeStyles.Add(RangeStyle[nStyle++]);   // 강선특성
    }

    private void SetGridReadOnly()
    {
      // Marks rows 1 and 5 read-only for nType 0 and 2, and rows 1 and 6 for nType 1.
      if (_parent.Steal.nType == 0)
      {
        GridManager.SetReadOnly(1, true);
        GridManager.SetReadOnly(5, true);
      }
      else if (_parent.Steal.nType == 1)
      {
        GridManager.SetReadOnly(1, true);
        GridManager.SetReadOnly(6, true);
      }
      else if (_parent.Steal.nType == 2)
      {
        GridManager.SetReadOnly(1, true);
        GridManager.SetReadOnly(5, true);
      }
    }

    public void Data2Dlg()
    {
      // Called from Initialize, SetStiffZero and CaclData to push Steal.Sect values into the cells
      // for the current layout.
      if (_parent.Steal.nType == 0)
      {
        SheetData2Dlg();
      }
      else if (_parent.Steal.nType == 1)
      {
        PipeSheetData2Dlg();
      }
      else if (_parent.Steal.nType == 2)
      {
        PipeData2Dlg();
      }
    }

    private void SheetData2Dlg()
    {
      GridModel gm = GridManager.GetGridModel();
      if (_parent.Steal.nPileType == 3)
      {
        SetRowEnable(ref gm, false, 2, 2);
        SetRowEnable(ref gm, false, 3, 2);
        SetRowEnable(ref gm, false, 4, 2);
        SetRowEnable(ref gm, false, 5, 2);
        SetRowEnable(ref gm, false, 7, 2);
        SetRowEnable(ref gm, false, 8, 2);
        SetRowEnable(ref gm, false, 9, 2);
      }
      else if (_parent.Steal.nPileType == 4)
      {
        SetRowEnable(ref gm, false, 2, 2);
        SetRowEnable(ref gm, false, 3, 2);
        SetRowEnable(ref gm, false, 4, 2);
        SetRowEnable(ref gm, true, 6, 2);
        SetRowEnable(ref gm, true, 7, 2);
        SetRowEnable(ref gm, true, 8, 2);
      }
      else
      {
        SetRowEnable(ref gm, false, 2, 2);
        SetRowEnable(ref gm, false, 3, 2);
        SetRowEnable(ref gm, false, 4, 2);
        SetRowEnable(ref gm, false, 6, 2);
        SetRowEnable(ref gm, false, 7, 2);
        SetRowEnable(ref gm, false, 8, 2);
      }

      int nAddRow = 0;
      // Row 2 shows W with the current length unit in column 3.
      GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 2, 1, "W", _parent.Steal.Sect.dW, (int)gdbAdapter.D_UNITSYS._LENGTH);
      if (_parent.Steal.nPileType == 3)
      {
        STEAL_SHEET_DATA csInstance = STEAL_SHEET_DATA.GetInstance();
        uint nTypeId = _parent.Steal.nShapeType;
        string strA = csInstance.GetCombAName(nTypeId);
        string strB = csInstance.GetCombBName(nTypeId);

        GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 3, 1, "H", _parent.Steal.Sect.dH, (int)gdbAdapter.D_UNITSYS._LENGTH);

        GridManager.SetDataValue(4, 1, "A");
        GridManager.SetDataValue(4, 2, strA);

        GridManager.SetDataValue(5, 1, "B");
        GridManager.SetDataValue(5, 2, strB);

        nAddRow = 1;
      }
      else
      {
        GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 3, 1, "h", _parent.Steal.Sect.dH, (int)gdbAdapter.D_UNITSYS._LENGTH);
        GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 4, 1, "t", _parent.Steal.Sect.dT1, (int)gdbAdapter.D_UNITSYS._LENGTH);
      }
      SetDataValueRowPerLength(ref GridManager, 6 + nAddRow, 1, TM._LS("단면적", nameof(PropertyLanguage.IDS_DB_SLFD_SECT_AREA)), _parent.Steal.Sect.dArea, (int)gdbAdapter.D_UNITSYS._AREA);
      SetDataValueRowPerLength(ref GridManager, 7 + nAddRow, 1, TM._LS(nameof(PropertyLanguage.IDS_SECT_PROP_I)), _parent.Steal.Sect.dI, (int)gdbAdapter.D_UNITSYS._STIF);
      SetDataValueRowPerLength(ref GridManager, 8 + nAddRow, 1, TM._LS(nameof(PropertyLanguage.IDS_SECT_PROP_Z)), _parent.Steal.Sect.dZ, (int)gdbAdapter.D_UNITSYS._VOLUME);
    }
    private void PipeSheetData2Dlg()
    {
      GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 2, 1, "D", _parent.Steal.Sect.dD, (int)gdbAdapter.D_UNITSYS._LENGTH);
      GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 3, 1, "t", _parent.Steal.Sect.dTw, (int)gdbAdapter.D_UNITSYS._LENGTH);

      // Row 5 shows the effective width B, which CalcPipeSheetB fills and PipeSheetDlg2Data reads
      // back.
      GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 5, 1, TM._LS("유효폭", nameof(PropertyLanguage.IDS_DB_SLFD_STEAL_WIDTH)), _parent.Steal.Sect.dB, (int)gdbAdapter.D_UNITSYS._LENGTH);
      Syncfusion.Windows.Forms.Grid.GridStyleInfo style = GridManager.GetCellStyleInfo(5, 2);
      // The B cell gets the same display-format update as the per-length value cells.
      GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref style, 3, false);

      SetDataValueRowPerLength(ref GridManager, 7, 1, TM._LS("단면적", nameof(PropertyLanguage.IDS_DB_SLFD_SECT_AREA)), _parent.Steal.Sect.dArea, (int)gdbAdapter.D_UNITSYS._AREA);
      SetDataValueRowPerLength(ref GridManager, 8, 1, TM._LS(nameof(PropertyLanguage.IDS_SECT_PROP_I)), _parent.Steal.Sect.dI, (int)gdbAdapter.D_UNITSYS._STIF);
      SetDataValueRowPerLength(ref GridManager, 9, 1, TM._LS(nameof(PropertyLanguage.IDS_SECT_PROP_Z)), _parent.Steal.Sect.dZ, (int)gdbAdapter.D_UNITSYS._VOLUME);
    }

    private void PipeData2Dlg()
    {
      GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 2, 1, "D", _parent.Steal.Sect.dD, (int)gdbAdapter.D_UNITSYS._LENGTH);
      GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 3, 1, "tw", _parent.Steal.Sect.dTw, (int)gdbAdapter.D_UNITSYS._LENGTH);
      SetDataValueRowPerLength(ref GridManager, 6, 1, TM._LS("단면적", nameof(PropertyLanguage.IDS_DB_SLFD_SECT_AREA)), _parent.Steal.Sect.dArea, (int)gdbAdapter.D_UNITSYS._AREA);
      SetDataValueRowPerLength(ref GridManager, 7, 1, TM._LS(nameof(PropertyLanguage.IDS_SECT_PROP_I)), _parent.Steal.Sect.dI, (int)gdbAdapter.D_UNITSYS._STIF);
      SetDataValueRowPerLength(ref GridManager, 8, 1, TM._LS(nameof(PropertyLanguage.IDS_SECT_PROP_Z)), _parent.Steal.Sect.dZ, (int)gdbAdapter.D_UNITSYS._VOLUME);
    }

    /// <summary>
    /// Writes a label in nStartCol, the value in the next column, and in the third column the unit
    /// text of unitType, then "/", then the current length unit text.
    /// </summary>
    public static void SetDataValueRowPerLength(ref GridEditManager gridManager, int nStartRow, int nStartCol, string strItem, object value, int unitType)
    {
      string unitLength = gdbAdapter.cAdapter.GetUnitSystem((int)gdbAdapter.D_UNITSYS._LENGTH);

      gridManager.SetDataValue(nStartRow, nStartCol, strItem);
      gridManager.SetDataValue(nStartRow, nStartCol + 1, value);
      gridManager.SetDataValue(nStartRow, nStartCol + 2, gdbAdapter.cAdapter.GetUnitSystem(unitType) + "/" + unitLength);

      Syncfusion.Windows.Forms.Grid.GridStyleInfo style = gridManager.GetCellStyleInfo(nStartRow, nStartCol + 1);
      // The value cell's display format is updated after the value is set, using the same
      // arguments as every other call in this class.
      GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref style, 3, false);
    }

    public void Dlg2Data()
    {
      // Like Data2Dlg, this dispatches on nType, and any other value reads nothing.
      if (_parent.Steal.nType == 0)
      {
        SheetDlg2Data();
      }
      else if (_parent.Steal.nType == 1)
      {
        PipeSheetDlg2Data();
      }
      else if (_parent.Steal.nType == 2)
      {
        PipeDlg2Data();
      }
    }

    private void SheetDlg2Data()
    {
      int nAddRow = 0;
      GridModel gm = GridManager.GetGridModel();

      // An empty cell (DBNull) leaves the stored value unchanged. Any other content is cast to
      // double, and a non-double value throws InvalidCastException, which CaclData catches.
      object data = GridManager.GetDataValue(2, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dW = (double)data;
      data = GridManager.GetDataValue(3, 2);
      // Row 3 is read into dH in both branches, whether it is labelled H or h.
      if (data != DBNull.Value) _parent.Steal.Sect.dH = (double)data;

      if (_parent.Steal.nPileType == 3)
        nAddRow++;
      else
      {
        data = GridManager.GetDataValue(4, 2);
        if (data != DBNull.Value) _parent.Steal.Sect.dT1 = (double)data;
      }

      data = GridManager.GetDataValue(6 + nAddRow, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dArea = (double)data;
      data = GridManager.GetDataValue(7 + nAddRow, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dI = (double)data;
      data = GridManager.GetDataValue(8 + nAddRow, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dZ = (double)data;
    }
    private void PipeDlg2Data()
    {
      // Reads rows 2, 3, 6, 7 and 8, the same rows PipeData2Dlg writes.
      object data = GridManager.GetDataValue(2, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dD = (double)data;
      data = GridManager.GetDataValue(3, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dTw = (double)data;
      data = GridManager.GetDataValue(6, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dArea = (double)data;
      data = GridManager.GetDataValue(7, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dI = (double)data;
      data = GridManager.GetDataValue(8, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dZ = (double)data;
    }
    private void PipeSheetDlg2Data()
    {
      // Reads rows 2, 3, 5, 7, 8 and 9, which includes the B value from row 5.
      object data = GridManager.GetDataValue(2, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dD = (double)data;
      data = GridManager.GetDataValue(3, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dTw = (double)data;
      data = GridManager.GetDataValue(5, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dB = (double)data;
      data = GridManager.GetDataValue(7, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dArea = (double)data;
      data = GridManager.GetDataValue(8, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dI = (double)data;
      data = GridManager.GetDataValue(9, 2);
      if (data != DBNull.Value) _parent.Steal.Sect.dZ = (double)data;
    }

    /// <summary>
    /// DB로부터 통지를 받음.
    /// </summary>
    /// <param name="lHint">갱신에 따른 변경 영역 힌트값. 0인 경우는 TRD파일을 읽어들인 갱신이고, 0과 다른경우는 사용자 커맨드 갱신 방법.</param>
    /// <param name="nDBID">컴포넌트 아이디</param>
    /// <param name="nCMD">명령 아이디</param>
    /// <param name="bDirectDrawLabel">객체에 붙어있는 가상의 라벨에 대해서 즉시 그릴지 여부</param>
    public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
    {
    }

    /// <summary>
    /// 이 함수가 호출되면 GUI와 DB는 연결되고 연결과 동시에 등록된 함수 callUpdateGUI()가 호출됨.
    /// 주로 등록, 데이타를 설정등 초기화할 때 사용함.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnHandleCreated(EventArgs e)
    {
      // Connects only after the base has created the handle, so the connection lasts as long as
      // the handle; a recreated handle reconnects.
      base.OnHandleCreated(e);
      NotifyCtrl.connect(this);
    }
    /// <summary>
    /// 이 함수가 호출되면 연결이 끊어지고 callUpdateGUI()가 호출되지 않음.
    /// 주로 해제, 데이타를 얻어오는 등 자료 갱신에 사용.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnHandleDestroyed(EventArgs e)
    {
      base.OnHandleDestroyed(e);
      // Disconnects as soon as the handle is destroyed.
      NotifyCtrl.disconnect(this);
    }

    ///<summary>현재 길이 단위 값으로 변경하여 리턴</summary>
    private double GetCurLengthValue(gdbAdapter.D_UNIT_INDEX unitIndex, double dValue)
    {
      // Converts dValue, given in the units of unitIndex, into the current length unit; with
      // millimetre base units and a current unit of metres, 247.8 would become 0.2478.
      DBAdapter ctrl = DBAdapter.GetDocPoint();
      return ctrl.mainAdapter.ConvertTgtUnitData2CurUnit(unitIndex, gdbAdapter.D_UNITSYS._LENGTH, dValue);
    }

    #region Event Handler
    public void SetStiffZero()
    {
      _parent.Steal.Sect.dB = 0;
      _parent.Steal.Sect.dArea = 0;
      _parent.Steal.Sect.dI = 0;
      _parent.Steal.Sect.dZ = 0;

      Data2Dlg();
    }

    /// @brief 강선특성 구하기 - 파이프시트
    private bool CalcPipeSheet()
    {
      // The fixed constants in the pipe-sheet formulas (247.8, 180, 76 and so on) are expressed in
      // mm with kN, and are converted through this index.
      gdbAdapter.D_UNIT_INDEX unitIndex = new gdbAdapter.D_UNIT_INDEX(true);
      unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_MM;
      unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KN;

      if (CalcPipeSheetB(unitIndex) == false) return false;
      if (CalcPipeSheetArea() == false) return false;
      if (CalcPipeSheetI() == false) return false;
      if (CalcPipeSheetZ() == false) return false;

      return true;
    }

    /// @brief 파이프 시트 유효폭 계산하기
    private bool CalcPipeSheetB(gdbAdapter.D_UNIT_INDEX unitIndex)
    {
      // nPileType 0 uses the shape-dependent formula; 1 adds 247.8 mm to D, so D = 600 mm gives B
      // = 847.8 mm; 2 adds 180 mm. Any other nPileType leaves B as read from the grid.
      double dD = _parent.Steal.Sect.dD;

      // 강선타입이 LT인 경우
      if (_parent.Steal.nPileType == 0)
      {
        _parent.Steal.Sect.dB = GetLTTypeB(_parent.Steal.nShapeType, dD, unitIndex);
      }
      // 강선타입이 SP인 경우
      else if (_parent.Steal.nPileType == 1)
      {
        _parent.Steal.Sect.dB = dD + GetCurLengthValue(unitIndex, 247.8);
      }
      else if (_parent.Steal.nPileType == 2)
      {
        _parent.Steal.Sect.dB = dD + GetCurLengthValue(unitIndex, 180);
      }

      // Fails for a non-positive B, including the 0 that GetLTTypeB returns when H2 > D/2.
      if (_parent.Steal.Sect.dB <= 0) return false;

      return true;
    }

    /// @brief 파이프 시트에서 강선타입LT에 대한 유효폭 구하기
    /// <param name="nShapeType">형상 번호</param>
    /// <param name="dD">직경</param>
    /// <param name="unitIndex">현재 단위 체계</param>
    private double GetLTTypeB(uint nShapeType, double dD, gdbAdapter.D_UNIT_INDEX unitIndex)
    {
      double dH1 = 0;
      double dH2 = 0;
      // Shape types 0..2 select an H1/H2 pair in mm. Any other shape leaves both at 0, so the
      // result is D/2 + 0 + D/2 = D.
      switch (nShapeType)
      {
        case 0:
          dH1 = GetCurLengthValue(unitIndex, 76);
          dH2 = GetCurLengthValue(unitIndex, 80);
          break;
        case 1:
          dH1 = GetCurLengthValue(unitIndex, 85.5);
          dH2 = GetCurLengthValue(unitIndex, 90);
          break;
        case 2:
          dH1 = GetCurLengthValue(unitIndex, 110);
          dH2 = GetCurLengthValue(unitIndex, 90);
          break;
      }

      // When H2 exceeds D/2 this returns 0, which makes CalcPipeSheetB return false.
      if (dH2 > dD / 2) return 0;

      // Example with shape 0 and D = 600 mm: 300 + 76 + √(300² − 80²) = 300 + 76 + √83600 ≈ 665.14
      // mm. The guard above keeps the square-root argument non-negative.
      return (dD / 2) + dH1 + Math.Sqrt(Math.Pow(dD / 2, 2) - (Math.Pow(dH2, 2)));
    }

    /// @brief 파이프 시트 단면적 구하기
    private bool CalcPipeSheetArea()
    {
      double dD = _parent.Steal.Sect.dD;
      double dt = _parent.Steal.Sect.dTw;
      double dCorrosion = _parent.Steal.dCorrosion;
      double dB = _parent.Steal.Sect.dB;

      if (dB <= 0) return false;
      // Ring area between the corroded outer diameter D − 2·corrosion and the inner diameter D −
      // 2t, spread over width B. With D = 600, t = 12, corrosion = 1: (π/4)(598² − 576²) ≈ 20285,
      // divided by 665.14 gives ≈ 30.50.
      _parent.Steal.Sect.dArea = ((Math.PI / 4) * (Math.Pow(dD - 2 * (dCorrosion), 2) - Math.Pow(dD - 2 * dt, 2))) / dB;

      // The result goes negative when corrosion exceeds t, which the check rejects.
      if (_parent.Steal.Sect.dArea < 0) return false;
      return true;
    }

    /// @brief 파이프 시트 단면2차모멘트 구하기
    private bool CalcPipeSheetI()
    {
      double dD = _parent.Steal.Sect.dD;
      double dt = _parent.Steal.Sect.dTw;
      double dCorrosion = _parent.Steal.dCorrosion;
      double dB = _parent.Steal.Sect.dB;

      // The division runs before the dB check; with doubles, a zero dB gives Infinity or NaN
      // instead of throwing, and the check then returns false.
      _parent.Steal.Sect.dI = ((Math.PI / 64) * (Math.Pow(dD - 2 * (dCorrosion), 4) - Math.Pow(dD - 2 * dt, 4))) / dB;

      if (dB <= 0) return false;
      if (_parent.Steal.Sect.dI < 0) return false;

      return true;
    }

    /// @brief 파이프 시트 단면계수 구하기
    private bool CalcPipeSheetZ()
    {
      double dD = _parent.Steal.Sect.dD;
      double dt = _parent.Steal.Sect.dTw;
      double dCorrosion = _parent.Steal.dCorrosion;
      double dB = _parent.Steal.Sect.dB;

      if (dB <= 0) return false;
      // Z is the ring's second moment divided by half the corroded outer diameter, (π/32)(Do⁴ −
      // Di⁴)/Do, then spread over B.
      _parent.Steal.Sect.dZ = ((Math.PI / 32) * (Math.Pow(dD - 2 * (dCorrosion), 4) - Math.Pow(dD - 2 * dt, 4))) / (dD - 2 * (dCorrosion)) / dB;

      if (_parent.Steal.Sect.dZ < 0) return false;

      return true;
    }

    /// @brief 강선특성 구하기 - 파이프
    /// @detail 파이프는 다음과 같은 식을 이용. 파이프는 강선 간격을 고려하여 산정한다
    /// @remark [ 면적 = (PI/4)*(외부다이아메터^2 - 내부다이아메터^2) ]
    ///         [ 단면2차모멘트 = (PI/64)*(외부다이아메터^4 - 내부다이아메터^4) ]
    ///         [ 단면계수 = 단면2차모멘트 / (외부 다이아메터 / 2) ]
    private bool CalcPipe()
    {
      double dD = _parent.Steal.Sect.dD;
      double dTw = _parent.Steal.Sect.dTw;
      double pi = Math.PI;
      // No corrosion allowance here; the inner diameter is D − 2·tw, and it must stay positive.
      double dIDm = dD - 2 * (dTw);
      if ((dIDm <= 0) || (dD <= 0) || (dTw <= 0)) return false;

      // With D = 600 and tw = 12: the inner diameter is 576, the area is π(360000 − 331776)/4 ≈
      // 22167, and Z = I / 300.
      double dArea = (pi) * (Math.Pow(dD, 2) - Math.Pow(dIDm, 2)) / 4;
      double dI = (pi) * (Math.Pow(dD, 4) - Math.Pow(dIDm, 4)) / 64;
      double dZ = dI / (dD / 2);
      if ((dI <= 0) || (dArea <= 0) || (dZ <= 0)) return false;

      // The per-interval values are divided by dInterval. A zero interval sets all three to 0, yet
      // the method still returns true.
      if (_parent.Steal.dInterval != 0)
      {
        _parent.Steal.Sect.dArea = dArea / _parent.Steal.dInterval;
        _parent.Steal.Sect.dI = dI / _parent.Steal.dInterval;
        _parent.Steal.Sect.dZ = dZ / _parent.Steal.dInterval;
      }
      else
      {
        _parent.Steal.Sect.dArea = 0;
        _parent.Steal.Sect.dI = 0;
        _parent.Steal.Sect.dZ = 0;
      }

      return true;
    }

    public bool CaclData()
    {
      // Any exception during read-back or calculation, such as a failed cast in Dlg2Data, is
      // caught below and handled like a failed calculation.
      bool bResult = false;

      try
      {
        // 현재 그리드에 있는 데이터를 Steal 로 업데이트.
        Dlg2Data();

        // Steal 로 단면 성능치 계산
        bResult = CalcDataByType();

        // 결과에 따라서 Steal 로부터 그리드로 업데이트
        if (bResult)
        {
          // On success the parent is called with false; every failure path calls it with true.
          _parent.ShowStiffLable(false);
        }
        else
        {
          // 단면특성 '0' 으로 설정해서 추후 이음의 속성창에서 검사 실패하도록 유도.
          SetStiffZero();

          // 이음의 그리드에 경고 메시지 표시
          _parent.ShowStiffLable(true);
        }

        // Refreshes the grid with the computed or zeroed values; after a failure, SetStiffZero has
        // already refreshed it once.
        Data2Dlg();
      }
      catch (Exception)
      {
        SetStiffZero();
        _parent.ShowStiffLable(true);

        return false;
      }

      return bResult;
    }

    /// @brief 그리드 데이터를 분석하여 강선 종류별로 성능치 계산.
    /// <see cref="CalcPipeSheet"/>
    /// <see cref="CalcPipe"/>
    private bool CalcDataByType()
    {
      // nType 0 computes nothing and returns true, so the values typed into the grid stand as
      // entered.
      if (_parent.Steal.nType == 1)
      {
        return CalcPipeSheet();
      }
      else if (_parent.Steal.nType == 2)
      {
        return CalcPipe();
      }

      return true;
    }

    /// @brief 그리드의 다이얼로그 선택 및 산출 버튼 클릭 이벤트 catch
    /// <param name="rowIndex">그리드 열 번호</param>
    /// <param name="colIndex">그리드 행 번호</param>
    protected void OnCellButtonClicked(int rowIndex, int colIndex)
    {
      // Commits the cell being edited so that Dlg2Data reads the typed value. Every button click
      // recalculates, whatever row or column was clicked.
      GridManager.ConfirmCurrentChanges();

      CaclData();
    }

    /// @brief 그리드 편집 완료 이벤트 catch
    /// <param name="rowIndex">그리드 열 번호</param>
    /// <param name="colIndex">그리드 행 번호</param>
    private void OnEditComplete(int rowIndex, int colIndex)
    {
      // After an edit completes, the cell's display format is reapplied the same way as when the
      // grid was filled.
      Syncfusion.Windows.Forms.Grid.GridStyleInfo style = GridManager.GetCellStyleInfo(rowIndex, colIndex);
      GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref style, 3, false);
    }

    /// @brief 그리드 셀의 내용이 변경되면 실행된다.
    /// <param name="rowIndex">그리드 열 번호</param>
    /// <param name="colIndex">그리드 행 번호</param>
    private void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
    {
      // A value change gets the same formatting refresh as a completed edit.
      Syncfusion.Windows.Forms.Grid.GridStyleInfo style = GridManager.GetCellStyleInfo(rowIndex, colIndex);
      GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref style, 3, false);
    }
    #endregion
  }
}
