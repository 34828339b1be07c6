/*
 * Builds a read-only summary grid with one data column per analysis case that has design base
 * data, showing each case's name and safety-factor figures. The constructor collects the
 * qualifying case keys, then InitializeTable runs a fixed sequence: open a batched grid update,
 * size the rows and columns and register column styles in _GridParam, lay out the merged header
 * text, fill the data, then re-import _GridParam and close the update. The styling and merging
 * helpers only append to _GridParam, and AdjustGrid re-imports it after the last of them. Rows 3
 * to 10 are tied to the three analysis types, and each case column gets values only in its own
 * type's rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;
using GTS2D_adp;

namespace CymeVio
{
    public class SLFKSummaryGrid : MIDASGridEditComponent
    {
        protected IContainer components;

        /// <summary>
        /// Collects row heights, column widths, covered (merged) ranges and range styles, and is
        /// handed to the grid manager as a whole rather than applied cell by cell.
        /// </summary>
        protected GridParam _GridParam = new GridParam();

        /// <summary>
        /// _iRowNum counts the data rows and _iColNum the data columns, one per kept case key;
        /// header rows and columns are counted separately below.
        /// </summary>
        private int _iRowNum;
        private int _iColNum;

        /// <summary>
        /// Header rows above the data and header columns left of it, not counting the zero-size row
        /// 0 and column 0 that SetWidthAndHeight adds.
        /// </summary>
        private int _iRowHeaderNum;
        private int _iColHeaderNum;

        private int _iCellHeight;
        private int _iCellWidth;

        /// <summary>
        /// Pixel totals summed in SetWidthAndHeight; AdjustGrid derives the margins from them and
        /// then replaces the width.
        /// </summary>
        private int _iHeight;
        private int _iWidth;

        private int _iMarginWidth;
        private int _iMarginHeight;

        // 안정성 분석 데이터를 갖고 있는 Key List
        private DBAdapter _DB = GTS2D_adp.DBAdapter.GetDocPoint();
        /// <summary>
        /// List position i maps to grid column i + 4 (hidden column 0 plus three header columns).
        /// </summary>
        private List<uint> _aPostAcasK = new List<uint>();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        protected void InitializeComponent()
        {
            Padding PadZero = new Padding(0);
            Margin = PadZero;
            Padding = PadZero;
            BorderStyle = BorderStyle.None;
            AutoSize  = true;
            AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// Only case keys with design base data are kept, so a project with none yields a grid with
        /// the header columns and no data columns.
        /// </summary>
        public SLFKSummaryGrid()
        {
            
            uint[] aAcask;
            int iAcasNum = _DB.stagAdapter.GetAcasKeyList(out aAcask);

            // A single record is reused for every probe; only the return value of GetSdgnBase
            // decides whether a key is kept.
            gdbAdapter.T_SDGN_BASE_CS oSdgnBase = new gdbAdapter.T_SDGN_BASE_CS();
            for (int i = 0; i < iAcasNum; i++)
            {
                if (_DB.stagAdapter.GetSdgnBase(aAcask[i], oSdgnBase))
                {
                    _aPostAcasK.Add(aAcask[i]);
                }
            }

            _iColNum = _aPostAcasK.Count;
            // Eight data rows, one for compaction, five for consolidation and two for steal,
            // matching the fixed rows 3 to 10 used in SetHeaderStyle, AddData and
            // MakeEnableColByType.
            _iRowNum = 8;

            _iRowHeaderNum = 2;
            _iColHeaderNum = 3;

            _iCellHeight = 20;
            _iCellWidth = 120;
            
            // AdjustGrid recomputes both margins from the summed size, so these values do not
            // reach the final Size.
            _iMarginHeight = 10;
            _iMarginWidth = 220;

            InitializeComponent();
            InitializeTable();

        }

        /// <summary>
        /// The order matters: the batch is opened first, rows and columns must be sized before
        /// cells are merged or filled, and AdjustGrid re-imports the param and closes the batch
        /// with EndUpdate.
        /// </summary>
        private void InitializeTable()
        {
            InitGridManager();
            SetWidthAndHeight();
            SetHeaderStyle();
            AddData();
            AdjustGrid();
        }
        private void InitGridManager()
        {
            this.GridManager = this.GridManager;
            this.GridManager.BeginUpdate();
            this.GridManager.ClearGrid();

            this.GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);
        }
        private void SetWidthAndHeight()
        {
            _iHeight = 0;
            _iWidth = 0;

            // Row 0 and column 0 are given zero size just below, so visible content starts at row
            // 1 and column 1.
            _GridParam.m_nRowHeaderCount = 1;
            _GridParam.m_nColHeaderCount = 1;

            // First Header Column (ROW NUMBER) / First Header Row (COL NUMBER)
            _GridParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            _GridParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));
            
            //  Others Header Column / Header Row (Including Data Cell)
            _GridParam.m_nRowCount = _GridParam.m_nRowHeaderCount + _iRowHeaderNum + _iRowNum;
            _GridParam.m_nColumnCount = _GridParam.m_nColHeaderCount + _iColHeaderNum + _iColNum;

            int iRowStart = _GridParam.m_nRowHeaderCount;
            int iColStart = _GridParam.m_nColHeaderCount;
            
            // Only rows and columns from index 1 add to the totals; with 3 cases that gives a
            // height of 10 × 20 = 200 and a width of 6 × 120 = 720.
            for (int i = iRowStart; i < _GridParam.m_nRowCount; i++)
            {
                _GridParam.m_aRowHeightInfo.Add(new GridRowHeight(i, _iCellHeight));
                _iHeight += _iCellHeight;
            }
            for (int i = iColStart; i < _GridParam.m_nColumnCount; i++)
            {
                _GridParam.m_aColWidthInfo.Add(new GridColWidth(i, _iCellWidth));
                _iWidth += _iCellWidth;
            }

            //header style
            for (int i = iColStart; i < iColStart + _iColHeaderNum; i++)
                AdjustHeaderColStyle(i);

            // 데이터 열
            for (int i = iColStart + _iColHeaderNum; i < _GridParam.m_nColumnCount; i++)
                SetDataColStyle(i);

            for (int i = iRowStart; i < iRowStart + _iRowHeaderNum; i++)
                AdjustHeaderRowStyle(i);

            // The first import already carries the sizes plus the row and column styles. Merges
            // and data-cell styles added later are included in the second import in AdjustGrid.
            this.GridManager.SetImportGridParam(_GridParam);
        }
        private void SetHeaderStyle()
        {
            // Each of the three header columns merges rows 1 and 2. In data columns, row 1 holds
            // the case name written by AddData and row 2 the safety-factor label.
            int iRowStart = _GridParam.m_nRowHeaderCount;
            int iColStart = _GridParam.m_nColHeaderCount;

            //header style
            MergeCells(iRowStart, iColStart, iRowStart + 1, iColStart, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_METHOD_CATEGORY"));
            MergeCells(iRowStart, iColStart + 1, iRowStart + 1, iColStart + 1, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_RESULT_CATEGORY"));
            MergeCells(iRowStart, iColStart + 2, iRowStart + 1, iColStart + 2, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_CHECK_LIST"));

            //데이터 첫행
            for (int i = iColStart + _iColHeaderNum; i < _GridParam.m_nColumnCount; i++)
            {
                this.GridManager.SetCellText(iRowStart + 1, i, GTS2D_adp.TM._LS("IDS_SOLI_RESULT_SAFETY_FACTOR_FS"));
            }

            //Merge
            // 제방/치수 / 압밀 탁월풍
            this.GridManager.SetCellText(3, iColStart, GTS2D_adp.TM._LS("IDS_SOLI_PREVENTION_TYPE_COMPACT"));
            // Column 1 labels the type bands: row 3 compaction (set just above without merging),
            // rows 4 to 8 consolidation and rows 9 to 10 steal. These row numbers must stay in
            // step with AddData and MakeEnableColByType.
            MergeCells(4, iColStart, 8, iColStart, GTS2D_adp.TM._LS("IDS_SOLI_PREVENTION_TYPE_CONSOLIDATION"));
            MergeCells(9, iColStart, 10, iColStart, GTS2D_adp.TM._LS("IDS_SOLI_PREVENTION_TYPE_STEAL"));
            // 환산계수
            MergeCells(3, iColStart + 1, 3, iColStart + 2, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_CONVERT_RATIO"));
            // 검토항목(안정성, 안전율)
            MergeCells(4, iColStart + 1, 5, iColStart + 1, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_OUT_SAFE_INFO"));
            // Column 2 groups the five consolidation rows into two bands, rows 4 to 5 and rows 6
            // to 8, while column 3 names each row individually.
            MergeCells(6, iColStart + 1, 8, iColStart + 1, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_IN_SAFE_INFO"));
            this.GridManager.SetCellText(4, iColStart + 2, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_ACTIVITY"));
            this.GridManager.SetCellText(5, iColStart + 2, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_BEAR"));
            this.GridManager.SetCellText(6, iColStart + 2, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_HORIZ_SHEER"));
            this.GridManager.SetCellText(7, iColStart + 2, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_POUT_SHEER"));
            this.GridManager.SetCellText(8, iColStart + 2, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_VERTICAL_SHEER"));
            // The two steal rows each merge columns 2 and 3 into one label, as row 3 does for
            // compaction.
            MergeCells(9, iColStart + 1, 9, iColStart + 2, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_LENGTH_WARN"));
            MergeCells(10, iColStart + 1, 10, iColStart + 2, GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_STRESS"));
            
        }
        private void AdjustHeaderRowStyle(int iRow)
        {
            GridRangeInfo rangeInfo = GridRangeInfo.Row(iRow);
            AdjustHeaderStyle(rangeInfo);
        }
        private void AdjustHeaderColStyle(int iCol)
        {
            GridRangeInfo rangeInfo = GridRangeInfo.Col(iCol);
            AdjustHeaderStyle(rangeInfo);
        }
        private void AdjustHeaderCellStyle(int iRow, int iCol)
        {
            GridRangeInfo rangeInfo = GridRangeInfo.Cell(iRow, iCol);
            AdjustHeaderStyle(rangeInfo);
        }
        /// <summary>
        /// Makes a range static, bold, centred and disabled on a WhiteSmoke background, and queues
        /// it in _GridParam instead of applying it directly.
        /// </summary>
        private void AdjustHeaderStyle(GridRangeInfo rangeInfo)
        {
            GridRangeStyle RangeStyle = new GridRangeStyle();
            GridStyleHelper.MakeStaticCellType_RegularFont(out RangeStyle, rangeInfo, string.Empty);
            RangeStyle.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            RangeStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            RangeStyle.StyleInfo.BackColor = Color.WhiteSmoke;
            RangeStyle.StyleInfo.Enabled = false;
            RangeStyle.StyleInfo.Font.Bold = true;
            
            _GridParam.m_aGridRangeStyles.Add(RangeStyle);
        }
        private void AddData()
        {

            // Both records are reused across iterations and passed to the Get calls for each key
            // in turn.
            gdbAdapter.T_SDGN_BASE_CS SdgnD = new gdbAdapter.T_SDGN_BASE_CS();
            gdbAdapter.T_ACAS_CS oAcasD = new gdbAdapter.T_ACAS_CS();
            int iCol;

            // First pass: write each case name and grey out the row bands that do not belong to
            // the case's type.
            for (int i = 0; i < _iColNum; i++)
            {
                iCol = i + _iColHeaderNum + _GridParam.m_nColHeaderCount;
                _DB.stagAdapter.GetAcas(_aPostAcasK[i], oAcasD);
                SetCellData(1, iCol, oAcasD.strName);
                // Subtracting 24 maps types 24, 25 and 26 to 0, 1 and 2. Any other type matches no
                // branch in MakeEnableColByType, so none of its bands are greyed.
                MakeEnableColByType((uint)(oAcasD.nAnalysisType - 24), iCol);
            }

            // Second pass: fill the case's own rows with two-decimal values. A type outside 24 to
            // 26 leaves its column blank below the name.
            for (int i = 0; i < _iColNum; i++)
            {
                iCol = i + _iColHeaderNum + _GridParam.m_nColHeaderCount;

                _DB.stagAdapter.GetAcas(_aPostAcasK[i], oAcasD);
                _DB.stagAdapter.GetSdgnBase(_aPostAcasK[i], SdgnD);

                SetCellData(1, iCol, oAcasD.strName);
                
                // Convert Factor Per Method
                if (oAcasD.nAnalysisType == 24)     // Compactions
                {
                    gdbAdapter.T_SDGN_COMP_CS CompD = new gdbAdapter.T_SDGN_COMP_CS();
                    _DB.stagAdapter.GetSdgnComp(_aPostAcasK[i], CompD);

                    SetCellData(3, iCol, CompD.dFs);
                }
                else if (oAcasD.nAnalysisType == 25)  // Consolidation
                {
                    gdbAdapter.T_SDGN_CONS_CS ConsD = new gdbAdapter.T_SDGN_CONS_CS();
                    _DB.stagAdapter.GetSdgnCons(_aPostAcasK[i], ConsD);

                    SetCellData(4, iCol, ConsD.ActivityD.dFs);
                    SetCellData(5, iCol, ConsD.BearingD.dFs);
                    SetCellData(6, iCol, ConsD.HorizD.dFs);
                    SetCellData(7, iCol, ConsD.OutPlnD.dFs);
                    SetCellData(8, iCol, ConsD.VertD.dFs);
                }
                else if (oAcasD.nAnalysisType == 26)  // Steal
                {
                    gdbAdapter.T_SDGN_STEL_CS StelD = new gdbAdapter.T_SDGN_STEL_CS();
                    _DB.stagAdapter.GetSdgnStel(_aPostAcasK[i], StelD);

                    // Embedded layers are counted first. With more than one, the numerator is the
                    // sum of dBeta × dL over the embedded layers and the divisor is fixed at 2.0;
                    // otherwise StelD.dL and StelD.dLmin are used.
                    int iNum = 0;
                    int iLayrNum = SdgnD.aLayr.Count;
                    double dsumBtLc = 0.0, dLmin = 0.0;
                    
                    for (int j = 0; j < iLayrNum; j++)
                    {
                        if (SdgnD.aLayr[j].bEmbedded)
                        {
                            iNum++;
                        }
                    }

                    // Example: embedded layers (dBeta 1.0, dL 3.0) and (0.5, 2.0) give 3.0 + 1.0 =
                    // 4.0, so row 9 shows 4.0 / 2.0 = "2.00".
                    if (iNum > 1)
                    {
                        for (int j = 0; j < iLayrNum; j++)
                        {
                            if (SdgnD.aLayr[j].bEmbedded)
                            {
                                dsumBtLc += SdgnD.aLayr[j].dBeta * SdgnD.aLayr[j].dL;
                            }
                        }
                        dLmin = 2.0;
                    }
                    else
                    {
                        dsumBtLc = StelD.dL;
                        dLmin = StelD.dLmin;
                    }

                    // These are double divisions, so a zero divisor yields an infinite or NaN
                    // value that is formatted as text rather than raising an error.
                    SetCellData(9, iCol, dsumBtLc / dLmin);
                    SetCellData(10, iCol, StelD.dMaxSig0 / StelD.dMaxSigR);
                }
            }
        }
        /// <summary>
        /// Applies the MakeEnableCells style to the two row bands that do not belong to nType. The
        /// case's own band keeps only the plain data column style from SetDataColStyle.
        /// </summary>
        private void MakeEnableColByType(uint nType, int iCol)
        {
            GridRangeInfo rangeInfo_Comp = GridRangeInfo.Cells(3, iCol, 3, iCol);
            GridRangeInfo rangeInfo_Cons = GridRangeInfo.Cells(4, iCol, 8, iCol);
            GridRangeInfo rangeInfo_Stel = GridRangeInfo.Cells(9, iCol, 10, iCol);

            if (nType == 0) // compaction
            {
                // 압밀 / 탁월풍 비활성화
                MakeEnableCells(rangeInfo_Cons);
                MakeEnableCells(rangeInfo_Stel);
            }
            else if (nType == 1)//consolidation
            {
                // 제방 / 치수 / 탁월풍 비활성화
                MakeEnableCells(rangeInfo_Comp);
                MakeEnableCells(rangeInfo_Stel);
            }
            else if(nType == 2)
            {
                // 제방 / 치수 / 압밀 비활성화
                MakeEnableCells(rangeInfo_Cons);
                MakeEnableCells(rangeInfo_Comp);
            }
        }

        /// <summary>
        /// Runs last: re-imports _GridParam so that merges and later styles are included, closes
        /// the batch opened in InitGridManager, and redraws.
        /// </summary>
        private void AdjustGrid()
        {
            this.GridManager.SetImportGridParam(_GridParam);
            this.GridManager.EndUpdate();
            this.GridManager.Refresh();
            
            this.BackColor = System.Drawing.Color.White;
            // margin width 
            _iMarginWidth = _iWidth / 15; _iMarginHeight = _iHeight / 15;
            _iWidth = 2000;
            this.Size = new Size(_iWidth + _iMarginWidth, _iHeight + _iMarginHeight);
        }
        /// <summary>
        /// Queues a static, right-aligned WhiteSmoke style for the range. Unlike the header style,
        /// it leaves Enabled unchanged and is not bold.
        /// </summary>
        private void MakeEnableCells(GridRangeInfo rangeInfo)
        {
            GridRangeStyle RangeStyle = new GridRangeStyle();
            GridStyleHelper.MakeStaticCellType_RegularFont(out RangeStyle, rangeInfo, string.Empty);
            RangeStyle.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            RangeStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            RangeStyle.StyleInfo.BackColor = Color.WhiteSmoke;

            _GridParam.m_aGridRangeStyles.Add(RangeStyle);
        }
        protected bool SetCellData(int iRow, int iCol, string data)
        {
            this.GridManager.SetCellText(iRow, iCol, data);
            return true;
        }
        /// <summary>
        /// Formats to two decimals, so 1.5 becomes "1.50"; the return value is always true.
        /// </summary>
        protected bool SetCellData(int iRow, int iCol, double data)
        {
            string str = string.Format("{0:F2}", data);
            this.GridManager.SetCellText(iRow, iCol, str);
            return true;
        }
        /// <summary>
        /// Registers the covered range, then puts the text and a bold, Control-coloured style on
        /// its top-left cell only, the cell whose content the merged area shows.
        /// </summary>
        protected void MergeCells(int top, int left, int bottom, int right, string strCell)
        {
            //cove data
            GridRangeInfo rangeInfo;
            // Set Style of the merged cell
            GridRangeStyle RangeStyle = new GridRangeStyle();

            rangeInfo = GridRangeInfo.Cells(top, left, bottom, right);
            _GridParam.m_aCoveredRangeInfo.Add(rangeInfo);

            GridStyleHelper.MakeStaticCellType_RegularFont(out RangeStyle, GridRangeInfo.Cell(top, left), string.Empty);
            RangeStyle.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            RangeStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            RangeStyle.StyleInfo.Text = strCell;
            RangeStyle.StyleInfo.Font.Bold = true;
            RangeStyle.StyleInfo.BackColor = SystemColors.Control;

            _GridParam.m_aGridRangeStyles.Add(RangeStyle);
        }
        /// <summary>
        /// Data columns are read-only but stay enabled and clickable, with solid borders on all
        /// sides, right alignment and a white background.
        /// </summary>
        protected void SetDataColStyle(int iCol)
        {
            GridRangeInfo rangeInfo = GridRangeInfo.Col(iCol);
            GridRangeStyle RangeStyle = new GridRangeStyle();
            GridStyleHelper.MakeStaticCellType_CommonFont(out RangeStyle, rangeInfo, string.Empty);
            RangeStyle.StyleInfo.Borders.All = new GridBorder(GridBorderStyle.Solid);
            RangeStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            RangeStyle.StyleInfo.BackColor = Color.White;
            RangeStyle.StyleInfo.Enabled = true;
            RangeStyle.StyleInfo.ReadOnly = true;
            RangeStyle.StyleInfo.Clickable = true;

            _GridParam.m_aGridRangeStyles.Add(RangeStyle);
        }
    }
}
