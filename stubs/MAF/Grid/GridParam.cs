// Stand-in for MAF (MAF.UI.Forms.Grid): the layout a cell grid is built from (GridEditManager.SetImportGridParam).
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GridParam
    {
        public int m_nRowHeaderCount = 1;
        public int m_nColHeaderCount = 1;
        public int m_nRowCount;
        public int m_nColumnCount;
        public List<GridRowHeight> m_aRowHeightInfo = new List<GridRowHeight>();
        public List<GridColWidth> m_aColWidthInfo = new List<GridColWidth>();
        public List<GridRangeStyle> m_aGridRangeStyles = new List<GridRangeStyle>();
        public List<GridRangeInfo> m_aCoveredRangeInfo = new List<GridRangeInfo>();
        public List<HeaderTitleInfo> m_aHeaderTitleInfo = new List<HeaderTitleInfo>();
    }

    /// <summary>Text of one header cell.</summary>
    public class HeaderTitleInfo
    {
        public HeaderTitleInfo(int row, int col, string title) { Row = row; Col = col; Title = title; }
        public int Row { get; set; }
        public int Col { get; set; }
        public string Title { get; set; }
    }
}
