// Stand-in for MAF (MAF.UI.Forms.Grid): the manager of a cell grid (MIDASGridEditComponent). The form
// describes rows, columns, headers, sizes, covered ranges and cell types in a GridParam; values are kept
// in the grid's cells.
using System;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GridEditManager : GridManagerBase
    {
        public GridEditManager(MIDASGridComponent grid) : base(grid) { }

        /// <summary>Builds the grid the parameter describes.</summary>
        public void SetImportGridParam(GridParam param)
        {
            GridModel m = _grid.Model;
            _grid.BeginUpdate();
            // A new layout starts from plain cells: the values stay, the styles are the parameter's.
            // The cells cleared are the former layout's and the new one's (a grid cleared before has none left).
            m.RowCount = Math.Max(m.RowCount, param.m_nRowCount - 1);
            m.ColCount = Math.Max(m.ColCount, param.m_nColumnCount - 1);
            object[,] values = new object[RowTotal(m), ColTotal(m)];
            for (int r = 0; r < RowTotal(m); r++) for (int c = 0; c < ColTotal(m); c++) values[r, c] = m[r, c].HasValue("CellValue") ? m[r, c].CellValue : null;
            m.ClearCells(GridRangeInfo.Table(), true);
            // Rows hidden and cells covered under the former layout are shown and uncovered again.
            m.HideRows.Reset();
            m.CoveredRanges.Clear();
            for (int r = 0; r < RowTotal(m); r++) for (int c = 0; c < ColTotal(m); c++) if (values[r, c] != null) m[r, c].CellValue = values[r, c];
            _rowHeaderCount = Math.Max(0, param.m_nRowHeaderCount);
            _colHeaderCount = Math.Max(0, param.m_nColHeaderCount);
            m.RowCount = (Math.Max(param.m_nRowCount, _rowHeaderCount)) - 1;
            m.ColCount = (Math.Max(param.m_nColumnCount, _colHeaderCount)) - 1;
            m.Rows.HeaderCount = Math.Max(0, _rowHeaderCount - 1);
            m.Cols.HeaderCount = Math.Max(0, _colHeaderCount - 1);
            StyleHeaders();
            foreach (HeaderTitleInfo h in param.m_aHeaderTitleInfo)
                if (h.Row < RowTotal(m) && h.Col < ColTotal(m)) SetDataValue(h.Row, h.Col, h.Title);
            foreach (GridRangeInfo r in param.m_aCoveredRangeInfo) m.CoveredRanges.Add(r);
            SetRowHeightInfo(param.m_aRowHeightInfo);
            SetColWidthInfo(param.m_aColWidthInfo);
            SetGridRangeStyles(param.m_aGridRangeStyles);
            _grid.EndUpdate();
            _grid.Refresh();
        }

        /// <summary>Inserts count empty rows before row, carrying the styles of the row above them.</summary>
        public void InsertRowRange(int row, int count)
        {
            GridModel m = _grid.Model;
            if (count <= 0) return;
            row = Math.Max(_rowHeaderCount, Math.Min(row, RowTotal(m)));
            m.Rows.InsertRange(row, count);
            int src = row - 1;
            if (src >= _rowHeaderCount)
                for (int r = row; r < row + count; r++)
                    for (int c = 0; c < ColTotal(m); c++)
                    {
                        GridStyleInfo s = new GridStyleInfo(m[src, c]);
                        s.CellValue = null;
                        m[r, c].ModifyStyle(s, StyleModifyType.Copy);
                    }
            _grid.Refresh();
        }
    }
}
