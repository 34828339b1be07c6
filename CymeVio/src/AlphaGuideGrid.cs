/*
 * Shows a fixed, read-only two-column reference table of α values: a localized heading row, then
 * four rows that each pair a localized test description with the number 2 or 8. The owner calls
 * Initialize, which runs four steps in order. It builds the row and column layout in the shared
 * GridParam inside a BeginUpdate batch, adds read-only column styles and imports the param into
 * the grid manager, writes and styles the cell text, then sets scrolling, ends the batch and
 * repaints. GetGridSize derives the control's size from the same row height, row count, margins
 * and column widths, so the control's size follows the table layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;

namespace CymeVio {
    public class AlphaGuideGrid : MIDASGridEditComponent {

        #region 전역 변수

        /// <summary>
        /// Number of rows that hold text, the heading row included: one heading plus four value
        /// rows. It drives the row count in InitGird, the style loop in SetGridData and the height
        /// in GetGridSize.
        /// </summary>
        private const Int32 ROW_COUNT       = 5;
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;
        

        /// <summary>
        /// Widths in pixels of the two data columns, text then value. GetGridSize sums these, so
        /// the array must be assigned before InitializeComponent runs.
        /// </summary>
        private Int32[] _aWidht             = null;
        /// <summary>
        /// Height in pixels of each data row, used both for the row heights and for the control
        /// height.
        /// </summary>
        private Int32   _iHeight            = 20;
        /// <summary>
        /// The two margins are added once each to the computed control size.
        /// </summary>
        private Int32   _iMarginHeight      = 5;
        private Int32   _iMarginWidth       = 5;

        /// <summary>
        /// Layout and style description that InitGird and SetGridStyle fill and that
        /// SetImportGridParam hands to the grid manager.
        /// </summary>
        private GridParam _Param            = null;

       #endregion 전역 변수

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
      this.SuspendLayout();
      // 
      // AlphaGuideGrid
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Size = this.GetGridSize();
      this.Name = "AlphaGuideGrid";
      this.ResumeLayout(false);

    }

    #endregion

    public AlphaGuideGrid() {
      // Assigned before InitializeComponent because that calls GetGridSize, which would throw on a
      // null array.
      _aWidht = new Int32[] { 500, 60 };
      _Param = new GridParam();
      InitializeComponent();
    }

    #region Public Method

    /// <summary>
    /// Order matters. InitGird opens the BeginUpdate batch that AdjustGrid closes with EndUpdate,
    /// and SetGridData reads the first data indices only after SetGridStyle has imported the
    /// layout.
    /// </summary>
    internal void Initialize() {
      this.InitGird();
      this.SetGridStyle();
      this.SetGridData();
      this.AdjustGrid();
    }
    #endregion

    #region 전역 함수

    private void InitGird() {
      this.GridManager.BeginUpdate();
      this.GridManager.ClearGrid();

      int iRowCnt = ROW_COUNT;
      int iColCnt = 2;
      this._Param.m_nRowHeaderCount = 1;
      this._Param.m_nColHeaderCount = 1;
      // The header row and header column get zero size, so the heading text shows in the first
      // data row instead of a visible header.
      this._Param.m_aRowHeightInfo.Add( new Syncfusion.Windows.Forms.Grid.GridRowHeight( 0, 0 ) );
      this._Param.m_aColWidthInfo.Add( new Syncfusion.Windows.Forms.Grid.GridColWidth( 0, 0 ) );
      // With one header and ROW_COUNT 5 this gives 6 rows; one header plus two data columns gives
      // 3 columns.
      this._Param.m_nRowCount = _Param.m_nRowHeaderCount + iRowCnt;
      this._Param.m_nColumnCount = _Param.m_nColHeaderCount + iColCnt;


      Int32 iRowHeaderStart = _Param.m_nRowHeaderCount;
      Int32 iColHeaderStart = _Param.m_nColHeaderCount;

      // Data rows are numbered after the header, so indices 1 to 5 each get the 20-pixel height.
      for ( int i = iRowHeaderStart; i < _Param.m_nRowCount; i++ )
        _Param.m_aRowHeightInfo.Add( new GridRowHeight( i, this._iHeight ) );

      // Entry i of _aWidht maps to grid column 1 + i, giving column 1 a width of 500 and column 2
      // a width of 60.
      for ( int i = 0; i < _aWidht.Length; i++ )
        _Param.m_aColWidthInfo.Add( new GridColWidth( iColHeaderStart + i, _aWidht[ i ] ) );


    }

    private void SetGridStyle() {

      Int32 iColStart = _Param.m_nColHeaderCount;
      // Both data columns get the same grey, right-aligned, disabled style. The import below must
      // follow these Adds so that the styles are included.
      this.SetGridColStyle( iColStart, SystemColors.Control );
      this.SetGridColStyle( iColStart + 1, SystemColors.Control );

      this.GridManager.SetImportGridParam( _Param );
    }

    private void SetGridColStyle( int iCol, Color color ) {
        GridRangeStyle gridRangeStyle;
        // Builds a static text style over the whole column, which the next lines tint, right-align
        // and disable so the column cannot be edited.
        GridStyleHelper.MakeStaticCellType_CommonFont( out gridRangeStyle, GridRangeInfo.Cols(iCol, iCol), string.Empty );
        gridRangeStyle.StyleInfo.BackColor = color;
        gridRangeStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
        gridRangeStyle.StyleInfo.Enabled = false;
        _Param.m_aGridRangeStyles.Add( gridRangeStyle );
    }

    /// <summary>
    /// Fills rows top to bottom, post-incrementing iRow after each value cell so each label and its
    /// value share a row. It then restyles grid rows 1 to ROW_COUNT, row 1 as the bold grey heading
    /// and the rest on white.
    /// </summary>
    internal void SetGridData() {

      Int32 iRow = GridManager.GetDataRowFirstIndex();
      Int32 iCol = GridManager.GetDataColFirstIndex();

      GridModel gridModel = GridManager.GetGridModel();

      //ColHeader
      SetCellData( iRow, iCol, TM._LS( "IDS_SOLI_ALPHA_VALUE_GUIDE_HEADER" ), GridHorizontalAlignment.Left );
      // The α symbol heads the value column and is centred, unlike the right-aligned numbers below
      // it.
      SetCellData( iRow++, iCol + 1, "α", GridHorizontalAlignment.Center );

      //value
      SetCellData( iRow, iCol, TM._LS( "IDS_SOLI_ALPHA_VALUE_GUIDE_PLATE_LOADING" ), GridHorizontalAlignment.Left );
      SetCellData( iRow++, iCol + 1, "2", GridHorizontalAlignment.Right );

      SetCellData( iRow, iCol, TM._LS( "IDS_SOLI_ALPHA_VALUE_GUIDE_BORING" ), GridHorizontalAlignment.Left );
      SetCellData( iRow++, iCol + 1, "8", GridHorizontalAlignment.Right );

      SetCellData( iRow, iCol, TM._LS( "IDS_SOLI_ALPHA_VALUE_GUIDE_TRIAXIAL" ), GridHorizontalAlignment.Left );
      SetCellData( iRow++, iCol + 1, "8", GridHorizontalAlignment.Right );

      SetCellData( iRow, iCol, TM._LS( "IDS_SOLI_ALPHA_VALUE_GUIDE_STANDARD" ), GridHorizontalAlignment.Left );
      SetCellData( iRow++, iCol + 1, "2", GridHorizontalAlignment.Right );
      
      // The loop uses fixed indices 1 to ROW_COUNT rather than the iRow value read above.
      for ( Int32 i = 1; i <= ROW_COUNT; ++i ) {
        if ( i == 1 ) {
          SetCellEnable( ref gridModel, true, i, iCol );
          SetCellEnable( ref gridModel, true, i, iCol + 1 );

        }
        else {
          SetCellEnable( ref gridModel, false, i, iCol );
          SetCellEnable( ref gridModel, false, i, iCol + 1 );
        }
      }


    }
    /// <summary>
    /// Alignment is set on the cell's style before the text is set; each caller chooses left,
    /// centre or right.
    /// </summary>
    private void SetCellData( Int32 iRow, Int32 iCol, String strCell, GridHorizontalAlignment Align ) {
      GridManager.GetCellStyleInfo( iRow, iCol ).HorizontalAlignment = Align;
      GridManager.SetCellText( iRow, iCol, strCell );

    }


    /// <summary>
    /// Every cell is disabled with black text whatever bHead is. bHead only chooses between bold on
    /// grey and normal weight on white with right-aligned text.
    /// </summary>
    private void SetCellEnable( ref GridModel gridModel, bool bHead, int row, int col ) {
      //셀 에디팅 불가
      gridModel[ row, col ].Enabled = false;
      gridModel[ row, col ].TextColor = Color.Black;

      if ( bHead ) {
        gridModel[ row, col ].Font.Bold = true;
        gridModel[ row, col ].BackColor = SystemColors.Control;

      }
      else {
        gridModel[ row, col ].Font.Bold = false;
        gridModel[ row, col ].BackColor = Color.White;
        gridModel[ row, col ].TextAlign = GridTextAlign.Right;
      }
    }
    /// <summary>
    /// Turning AutoScroll on, then off, around the horizontal scroll settings leaves the horizontal
    /// bar disabled and hidden. EndUpdate closes the batch opened in InitGird, and Refresh repaints
    /// the grid.
    /// </summary>
    private void AdjustGrid() {
      this.AutoScroll = true;
      this.HorizontalScroll.Enabled = false;
      this.HorizontalScroll.Visible = false;
      this.AutoScroll = false;
      GridManager.EndUpdate();
      GridManager.Refresh();
    }

    /// <summary>
    /// Example: height 20 × 5 + 5 = 105 and width 5 + 500 + 60 = 565 pixels. The zero-size header
    /// row and column add nothing.
    /// </summary>
    public Size GetGridSize() {

      Size gridSize = new Size();
      gridSize.Height = ( _iHeight * ROW_COUNT ) + this._iMarginHeight;
      gridSize.Width = this._iMarginWidth;
      for ( int i = 0; i < _aWidht.Length; i++ )
        gridSize.Width += _aWidht[ i ];

      return gridSize;

    }
    #endregion

  }
}
