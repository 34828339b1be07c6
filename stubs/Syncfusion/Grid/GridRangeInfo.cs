// Stand-in for Syncfusion (Syncfusion.Windows.Forms.Grid): a range of cells, rows, columns or the whole table.
using System;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    [Serializable]
    public class GridRangeInfo
    {
        public GridRangeInfo() { RangeType = GridRangeInfoType.Empty; }
        public GridRangeInfo(GridRangeInfoType type, int top, int left, int bottom, int right)
        {
            RangeType = type;
            Top = Math.Min(top, bottom); Bottom = Math.Max(top, bottom);
            Left = Math.Min(left, right); Right = Math.Max(left, right);
        }

        public static GridRangeInfo Empty => new GridRangeInfo();
        public static GridRangeInfo Cell(int row, int col) => new GridRangeInfo(GridRangeInfoType.Cells, row, col, row, col);
        public static GridRangeInfo Cells(int top, int left, int bottom, int right) => new GridRangeInfo(GridRangeInfoType.Cells, top, left, bottom, right);
        public static GridRangeInfo Row(int row) => new GridRangeInfo(GridRangeInfoType.Rows, row, 0, row, 0);
        public static GridRangeInfo Rows(int top, int bottom) => new GridRangeInfo(GridRangeInfoType.Rows, top, 0, bottom, 0);
        public static GridRangeInfo Col(int col) => new GridRangeInfo(GridRangeInfoType.Cols, 0, col, 0, col);
        public static GridRangeInfo Cols(int left, int right) => new GridRangeInfo(GridRangeInfoType.Cols, 0, left, 0, right);
        public static GridRangeInfo Table() => new GridRangeInfo(GridRangeInfoType.Table, 0, 0, 0, 0);

        public GridRangeInfoType RangeType { get; private set; }
        public int Top { get; private set; }
        public int Left { get; private set; }
        public int Bottom { get; private set; }
        public int Right { get; private set; }
        public int Height => Bottom - Top + 1;
        public int Width => Right - Left + 1;
        public bool IsEmpty => RangeType == GridRangeInfoType.Empty;
        public bool IsCells => RangeType == GridRangeInfoType.Cells;
        public bool IsRows => RangeType == GridRangeInfoType.Rows;
        public bool IsCols => RangeType == GridRangeInfoType.Cols;
        public bool IsTable => RangeType == GridRangeInfoType.Table;

        public bool Contains(int row, int col)
        {
            switch (RangeType)
            {
                case GridRangeInfoType.Cells: return row >= Top && row <= Bottom && col >= Left && col <= Right;
                case GridRangeInfoType.Rows: return row >= Top && row <= Bottom;
                case GridRangeInfoType.Cols: return col >= Left && col <= Right;
                case GridRangeInfoType.Table: return true;
                default: return false;
            }
        }

        public bool Contains(GridRangeInfo other)
        {
            if (other == null || other.IsEmpty) return false;
            var o = other.IsCells ? other : null;
            if (o == null) return IsTable || (RangeType == other.RangeType && (IsRows ? other.Top >= Top && other.Bottom <= Bottom : other.Left >= Left && other.Right <= Right));
            return Contains(o.Top, o.Left) && Contains(o.Bottom, o.Right);
        }

        public bool IntersectsWith(GridRangeInfo other)
        {
            if (other == null || IsEmpty || other.IsEmpty) return false;
            var a = ExpandRange(0, 0, int.MaxValue / 2, int.MaxValue / 2);
            var b = other.ExpandRange(0, 0, int.MaxValue / 2, int.MaxValue / 2);
            return a.Left <= b.Right && b.Left <= a.Right && a.Top <= b.Bottom && b.Top <= a.Bottom;
        }

        // The same range as explicit cells inside the given limits.
        public GridRangeInfo ExpandRange(int minRow, int minCol, int maxRow, int maxCol)
        {
            switch (RangeType)
            {
                case GridRangeInfoType.Rows: return Cells(Top, minCol, Bottom, maxCol);
                case GridRangeInfoType.Cols: return Cells(minRow, Left, maxRow, Right);
                case GridRangeInfoType.Table: return Cells(minRow, minCol, maxRow, maxCol);
                default: return this;
            }
        }

        public IEnumerable<(int row, int col)> CellsIn(int rowCount, int colCount)
        {
            if (IsEmpty) yield break;
            var r = ExpandRange(0, 0, rowCount, colCount);
            for (int i = Math.Max(0, r.Top); i <= Math.Min(rowCount, r.Bottom); i++)
                for (int j = Math.Max(0, r.Left); j <= Math.Min(colCount, r.Right); j++)
                    yield return (i, j);
        }

        public override bool Equals(object obj) => obj is GridRangeInfo o && o.RangeType == RangeType && o.Top == Top && o.Left == Left && o.Bottom == Bottom && o.Right == Right;
        public override int GetHashCode() => ((int)RangeType * 397) ^ (Top * 31 + Left) ^ (Bottom * 131 + Right) << 8;

        public override string ToString()
        {
            switch (RangeType)
            {
                case GridRangeInfoType.Cells: return Top == Bottom && Left == Right ? $"R{Top}C{Left}" : $"R{Top}C{Left}:R{Bottom}C{Right}";
                case GridRangeInfoType.Rows: return Top == Bottom ? $"R{Top}" : $"R{Top}:R{Bottom}";
                case GridRangeInfoType.Cols: return Left == Right ? $"C{Left}" : $"C{Left}:C{Right}";
                case GridRangeInfoType.Table: return "T";
                default: return "Empty";
            }
        }
    }

    public class GridRangeInfoList : List<GridRangeInfo>
    {
        public GridRangeInfo ActiveRange => Count > 0 ? this[Count - 1] : GridRangeInfo.Empty;
        public bool AnyRangeContains(int row, int col) => Exists(r => r.Contains(row, col));
    }
}
