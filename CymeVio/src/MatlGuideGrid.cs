/*
 * A fixed, read-only reference table of ground-improvement methods, with design strength ranges in
 * the kN and m stress unit and notes on suitable soil. The constructor captures that unit label.
 * Initialize must then run InitGird, SetGridStyle, SetGridData and AdjustGrid in that order: the
 * layout, styles and merged headers are gathered in _Param and imported into GridManager before
 * the cell text is written, all inside one BeginUpdate/EndUpdate pair. GetGridSize uses the same
 * row height and column widths, so a host can size the control to fit the grid.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;


namespace CymeVio
{
    /// <summary>
    /// Summary description for MatlGuideGrid.
    /// </summary>
	public class MatlGuideGrid : MIDASGridEditComponent
	{
        /// <summary>
        /// Number of data rows, used by InitGird for the row count and by GetGridSize for the height.
        /// </summary>
        const int ROW_COUNT = 7;

	    /// <summary> 
	    /// Required designer variable.
	    /// </summary>
        private System.ComponentModel.IContainer components = null;
        
		/// <summary>
		/// Disposes the designer container when disposing is true, then always passes the call to
		/// the base grid component.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		    if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MatlGuideGrid
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "MatlGuideGrid";
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Pixel widths of the four data columns; entry i goes to grid column 1 + i, and
        /// GetGridSize sums the same entries, so both stay in step.
        /// </summary>
        int[] _aWidht;
        /// <summary>
        /// Pixel height of each data row, also used by GetGridSize.
        /// </summary>
        int _iHeight = 20;
        int _iMarginHeight = 5;
        int _iMarginWidth = 5;

        GridParam _Param = null;

        public MatlGuideGrid()
        {
            // Four entries, matching the four data columns that InitGird declares.
            _aWidht = new int[] { 120, 100, 120, 80 };

            _Param = new GridParam();

            // Runs before Initialize so that _strKNMM is set when SetGridData appends it to the
            // strength values.
            GetKNMM();

            InitializeComponent();
        }

        string _strKNMM;
        /// <summary>
        /// Switches the document's current units to kN and m, reads the unit name for the
        /// elasticity/stress quantity, then restores the saved units. The grid's unit label is
        /// therefore fixed to kN and m, while the document keeps the units it had before.
        /// </summary>
        void GetKNMM()
        {
            DBAdapter pDocAdapter = DBAdapter.GetDocPoint();

            // [대/중단위변환] 현재 단위저장
            gdbAdapter.D_UNIT_INDEX _unitIdxOld = new gdbAdapter.D_UNIT_INDEX();
            // Saved first so the last call can put the document's units back.
            pDocAdapter.mainAdapter.GetUnitIndexCurrent(ref _unitIdxOld);
            
            // [대/중단위변환] KN, m로 변경
            gdbAdapter.D_UNIT_INDEX unitIdx = new gdbAdapter.D_UNIT_INDEX();
            unitIdx.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_M;
            unitIdx.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KN;
            pDocAdapter.mainAdapter.SetUnitIndexCurrent(unitIdx, false);

            // [대/중단위변환] 응력 단위명칭을 MM로 리턴
            _strKNMM = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._ELAST);

            // [대/중단위변환] 현재 단위로 다시 변경
            pDocAdapter.mainAdapter.SetUnitIndexCurrent(_unitIdxOld, false);
        }

        // Using Internal
        internal void Initialize()
        {
            // InitGird opens the update that AdjustGrid closes. SetGridData writes through
            // GridManager after SetGridStyle has imported the layout.
            InitGird();
            SetGridStyle();
            SetGridData();
            AdjustGrid();
        }

        #region Init Functions
        void InitGird()
        {
            GridManager.BeginUpdate();
            GridManager.ClearGrid();

            // 행, 열 Count
            int iGridRowCount = ROW_COUNT;
            int iGridColCount = 4;

            // Grid Param 셋팅
            _Param.m_nRowHeaderCount = 1;
            _Param.m_nColHeaderCount = 1;

            // Header row 0 and header column 0 get size zero, which hides them; the visible
            // headers are merged data cells.
            _Param.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            _Param.m_aColWidthInfo.Add(new GridColWidth(0, 0));

            // 1 header row + 7 = 8 rows, and 1 header column + 4 = 5 columns.
            _Param.m_nRowCount = _Param.m_nRowHeaderCount + iGridRowCount;
            _Param.m_nColumnCount = _Param.m_nColHeaderCount + iGridColCount;

            // 행높이 = Using Internal
            int iStartRow = _Param.m_nRowHeaderCount;
            int iStartCol = _Param.m_nColHeaderCount;

            // Rows 1 to 7 each get _iHeight, which is 20 px.
            for (int i = iStartRow; i < _Param.m_nRowCount; i++)
                _Param.m_aRowHeightInfo.Add(new GridRowHeight(i, _iHeight));

            // 열 넓이
            for (int i = 0; i < _aWidht.Length; i++)
                _Param.m_aColWidthInfo.Add(new GridColWidth(iStartCol + i, _aWidht[i]));
        }

        void SetGridStyle()
        {
            int iStartCol = _Param.m_nColHeaderCount;

            // The third data column, grid column 3 with the strength values, is white; the others
            // use the control color. Every column is disabled and right-aligned.
            SetGridColStyle(iStartCol, SystemColors.Control);
            SetGridColStyle(iStartCol + 1, SystemColors.Control);
            SetGridColStyle(iStartCol + 2, Color.White);
            SetGridColStyle(iStartCol + 3, SystemColors.Control);

            SetGridHeader();

            // Must come after every style and covered range has been added to _Param.
            GridManager.SetImportGridParam(_Param);
        }

        void SetGridColStyle(int iCol, Color color)
        {
            GridRangeStyle style = new GridRangeStyle();

            // Styles the whole column iCol as static, non-editable cells.
            GridStyleHelper.MakeStaticCellType_CommonFont(out style, GridRangeInfo.Cols(iCol, iCol), string.Empty);
            style.StyleInfo.BackColor = color;
		    style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;		    
            style.StyleInfo.Enabled = false;

            _Param.m_aGridRangeStyles.Add(style);
        }
		
		void SetGridHeader()
		{
		// 상단 대표피드 겨우도 1개의 행(또는 열)에 여러 헤더(예: 보링 CORE Dia 120, 150, 200)가 있을 수 있으므로 셀 Merge한다.
                
            MergeCells(1, 1, 1, 2, TM._LS("IDS_SOLI_SPRO_METHOD"));        
            // Row 1 and row 7 span columns 1 to 2. Column 1 spans rows 2 to 3 and rows 4 to 6,
            // grouping the methods listed in column 2.
            MergeCells(7, 1, 7, 2, TM._LS("IDS_SOLI_SPRO_INJECT_METHOD"));
            MergeCells(2, 1, 3, 1, TM._LS("IDS_SOLI_SPRO_MACHANICAL_METHOD"));
            MergeCells(4, 1, 6, 1, TM._LS("IDS_SOLI_SPRO_HIGHPRESS_METHOD"));
		}
		
		/// <summary>
		/// Records the covered range and styles only its top-left cell, which holds the text for
		/// the whole merged block.
		/// </summary>
		void MergeCells(int top, int left, int bottom, int right, string strCell)
		{
		    GridRangeInfo range;
		    GridRangeStyle style = new GridRangeStyle();		    
            range = GridRangeInfo.Cells(top, left, bottom, right);

            _Param.m_aCoveredRangeInfo.Add( range );

            GridStyleHelper.MakeStaticCellType_RegularFont(out style, GridRangeInfo.Cell(top, left), string.Empty);
            style.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
		    style.StyleInfo.Text = strCell;
		    style.StyleInfo.Font.Bold = true;
            style.StyleInfo.BackColor = SystemColors.Control;
            
            _Param.m_aGridRangeStyles.Add( style );
		}

        /// <summary>
        /// With one header row and one header column, the first data row and column are 1. Row 1
        /// gets headings in columns 3 and 4, rows 2 to 6 get method names, strength with unit and
        /// notes in columns 2 to 4, and row 7 gets only a strength. Its label comes from the merged
        /// cell. The last call for each row post-increments iStartRow.
        /// </summary>
        internal void SetGridData()
        {
            int iStartRow = GridManager.GetDataRowFirstIndex();
            int iStartCol = GridManager.GetDataColFirstIndex();
            GridModel pGridModel = GridManager.GetGridModel();

            SetCellData(iStartRow, iStartCol + 2, TM._LS("IDS_CMD_SPRO_DESIGN_STRENTH"), GridHorizontalAlignment.Center);
            SetCellData(iStartRow++, iStartCol + 3, TM._LS("IDS_SOLI_SPRO_NOTE"), GridHorizontalAlignment.Center);
            // 중앙...
            SetCellData(iStartRow, iStartCol + 1, TM._LS("IDS_SOLI_SPRO_SLURRY_METHOD"), GridHorizontalAlignment.Center);
            // For example, if _strKNMM were "kN/m²", this would read "200~1000kN/m²".
            SetCellData(iStartRow++, iStartCol + 2, "200~1000" + _strKNMM, GridHorizontalAlignment.Right);
            SetCellData(iStartRow, iStartCol + 1, TM._LS("IDS_SOLI_SPRO_POWDER_METHOD"), GridHorizontalAlignment.Center);
            SetCellData(iStartRow++, iStartCol + 2, "100~1000" + _strKNMM, GridHorizontalAlignment.Right);
            SetCellData(iStartRow, iStartCol + 1, TM._LS("IDS_SOLI_SPRO_SINGLE_PIPE_METHOD"), GridHorizontalAlignment.Center);
            SetCellData(iStartRow, iStartCol + 2, "300~1000" + _strKNMM, GridHorizontalAlignment.Right);
            SetCellData(iStartRow++, iStartCol + 3, TM._LS("IDS_SOLI_SPRO_SANDY_SOIL"), GridHorizontalAlignment.Center);
            SetCellData(iStartRow, iStartCol + 1, TM._LS("IDS_SOLI_SPRO_DOUBLE_PIPE_METHOD"), GridHorizontalAlignment.Center);
            SetCellData(iStartRow, iStartCol + 2, "3000" + _strKNMM, GridHorizontalAlignment.Right);
            SetCellData(iStartRow++, iStartCol + 3, TM._LS("IDS_SOLI_SPRO_SANDY_SOIL"), GridHorizontalAlignment.Center);
            SetCellData(iStartRow, iStartCol + 1, TM._LS("IDS_SOLI_SPRO_TRIPLE_PIPE_METHOD"), GridHorizontalAlignment.Center);
            SetCellData(iStartRow, iStartCol + 2, "2000~3000" + _strKNMM, GridHorizontalAlignment.Right);
            SetCellData(iStartRow++, iStartCol + 3, TM._LS("IDS_SOLI_SPRO_SANDY_SOIL"), GridHorizontalAlignment.Center);
            SetCellData(iStartRow, iStartCol + 2, "100~500" + _strKNMM, GridHorizontalAlignment.Right);

            // Bolds the two heading cells in row 1, which SetGridData filled at columns 3 and 4.
            SetCellHead(ref pGridModel, true, 1, 3);
            SetCellHead(ref pGridModel, true, 1, 4);
        }
        void SetCellData(int iRow, int iCol, string strCell, GridHorizontalAlignment Align)
        {
            // Sets the alignment of that single cell, which can differ from its column style (the
            // headings are centered).
            GridManager.GetCellStyleInfo(iRow, iCol).HorizontalAlignment = Align;
            GridManager.SetCellText(iRow, iCol, strCell);
        }
		
		/// <summary>
		/// Disables the cell and makes its text black. bHead then picks bold on the control color
		/// for headings, or regular on white for data.
		/// </summary>
		void SetCellHead(ref GridModel gridModel, bool bHead, int row, int col)
		{
			gridModel[row, col].Enabled = false;
			gridModel[row,col].TextColor = Color.Black;
			
			if (bHead)
			{
				// for Header
    			gridModel[row, col].Font.Bold = true;
                gridModel[row,col].BackColor = SystemColors.Control;
			}
			else
			{
				// for Data
                gridModel[row,col].Font.Bold = false;
                gridModel[row,col].BackColor = Color.White;
			}
		}

        void AdjustGrid()
        {
            // The horizontal scroll bar is hidden while AutoScroll is on, and AutoScroll is then
            // turned off, so no automatic scroll bars remain.
            this.AutoScroll = true;
            this.HorizontalScroll.Enabled = false;
            this.HorizontalScroll.Visible = false;
            this.AutoScroll = false;

            // Closes the BeginUpdate from InitGird, then redraws the grid once.
            GridManager.EndUpdate();
            GridManager.Refresh();
        }
        #endregion

        /// <summary>
        /// Height is 20 × 7 + 5 = 145 and width is 5 + 120 + 100 + 120 + 80 = 425. The zero-sized
        /// header row and column add nothing.
        /// </summary>
        public Size GetGridSize()
        {
            Size size = new Size(); 

            size.Height = _iHeight * ROW_COUNT + _iMarginHeight;            
            size.Width = _iMarginWidth;

            for (int i = 0; i < _aWidht.Length; i++)
                size.Width += _aWidht[i];

            return size;
        }
	}
}
