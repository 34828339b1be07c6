/*
 * Draws a grid cell as a colour swatch with a drop-down style button beside it, and lets the user
 * pick a new colour from a colour-table dialog. The cell stores the colour as a UInt32 produced by
 * DBAdapter.ConvertColor, and any other cell value is shown as white. A left click on the active
 * current cell, or a click on the button, opens the dialog just below the cell. An OK result
 * writes the chosen colour back between the grid's change notifications.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using Syncfusion.Drawing;

namespace CymeVio
{
    /// <summary>
    /// 颜色选择按钮
    /// Syncfusion.Windows.Forms.Grid.GridStaticCellRenderer
    /// </summary>
    public class ColorButtonCellRenderer : GridStaticCellRenderer
    {
        /// <summary>
        /// Create cell renderer
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="cellModel"></param>
        public ColorButtonCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            // The colour table is taken from the owning model, so the cast requires that this
            // renderer is only created with a ColorButtonCellModel, and every renderer of that
            // model uses the same dialog instance.
            this.colorTable = ((ColorButtonCellModel)this.Model).colorTable;
            this.button = new GridCellComboBoxButton(this);
            this.AddButton(this.button);
        }

        // 颜色选择表
        MColorTable colorTable;
        // 按钮
        GridCellComboBoxButton button;

        // 默认值
        static readonly uint defaultValue = DBAdapter.ConvertColor(Color.White);
        // 仅颜色标签
        bool filledLabel = false;
        // 标签对齐
        int paddingLeft = 0; // 左对齐
        int paddingTop = 0; // 上对齐
        int paddingRight = 0; // 右对齐
        int paddingBottom = 0; // 下对齐

        // 标签和按钮的间距
        int spaceBetweenLabelAndButton = 1;

        private UInt32 GetCellValue(Int32 rowIndex, Int32 colIndex)
        {
            return this.GetCellValue(this.Grid.Model[rowIndex, colIndex]);
        }
        private Color GetCellValueAsColor(Int32 rowIndex, Int32 colIndex)
        {
            return this.GetCellValueAsColor(this.Grid.Model[rowIndex, colIndex]);
        }
        private UInt32 GetCellValue(GridStyleInfo style)
        {
            Object value = style.CellValue;
            // Only a boxed UInt32 is accepted; null, an int or a Color value all fall back to the
            // white default.
            if (value is UInt32)
                return (UInt32)value;
            else
                return defaultValue;
        }
        private Color GetCellValueAsColor(GridStyleInfo style)
        {
            UInt32 color = this.GetCellValue(style);
            return DBAdapter.ConvertColor(color);
        }
        private void SetCellValue(Int32 rowIndex, Int32 colIndex, UInt32 value)
        {
            // If a handler refuses the change, nothing is written and no changed notification is
            // raised.
            if (!this.NotifyCurrentCellChanging())
                return;

            // The first ConfirmChanges commits any pending edit before the model is written
            // directly; the second one commits the new value.
            this.Grid.CurrentCell.ConfirmChanges();
            // Forcing the value type to UInt32 keeps later reads as UInt32, so GetCellValue does
            // not fall back to white.
            if (this.Grid.Model[rowIndex, colIndex].CellValueType != typeof(UInt32))
                this.Grid.Model[rowIndex, colIndex].CellValueType = typeof(UInt32);
            this.Grid.Model[rowIndex, colIndex].CellValue = value;
            this.Grid.CurrentCell.ConfirmChanges();

            this.NotifyCurrentCellChanged();
        }
        private void SetCellValue(Int32 rowIndex, Int32 colIndex, Color value)
        {
            UInt32 color = DBAdapter.ConvertColor(value);
            this.SetCellValue(rowIndex, colIndex, color);
        }
        private void ShowColorTable(Int32 rowIndex, Int32 colIndex)
        {
            // The cell is made current first, so the notifications and ConfirmChanges in
            // SetCellValue act on this cell.
            this.Grid.CurrentCell.MoveTo(rowIndex, colIndex);
            Color color = this.GetCellValueAsColor(rowIndex, colIndex);
            this.colorTable.SetColor(color);

            Rectangle bounds = this.Grid.RangeInfoToRectangle(GridRangeInfo.Cell(rowIndex, colIndex));
            this.colorTable.StartPosition = FormStartPosition.Manual;
            // The dialog's top-left corner is placed at the cell's bottom-left corner, converted
            // to screen coordinates.
            this.colorTable.Location = this.Grid.PointToScreen(new Point(bounds.Left, bounds.Bottom));
            if (this.colorTable.ShowDialog() == DialogResult.OK)
            {
                this.SetCellValue(rowIndex, colIndex, this.colorTable.GetColor());
            }
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="clientRectangle"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="style"></param>
        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            Rectangle bounds = this.button.Bounds;
            // Without filledLabel, the swatch starts one pixel inside the cell, takes the button's
            // height, and stops spaceBetweenLabelAndButton pixels left of the button. For example,
            // with a client left of 10 and a button left of 60, l is 11 and w is 59 - 11 = 48.
            int l = (this.filledLabel ? clientRectangle.Left : clientRectangle.Left + 1) + this.paddingLeft;
            int t = (this.filledLabel ? clientRectangle.Top : bounds.Top) + this.paddingTop;
            // Math.Max clamps the width to zero when the button leaves no room, so the rectangle
            // is never negative.
            int w = Math.Max((this.filledLabel ? clientRectangle.Right - 1 : bounds.Left - this.spaceBetweenLabelAndButton) - l - this.paddingRight, 0);
            int h = Math.Max((this.filledLabel ? clientRectangle.Bottom - 1 : bounds.Bottom) - t - this.paddingBottom, 0);
            Rectangle labelBounds = new Rectangle(l, t, w, h);

            using (SolidBrush brush = new SolidBrush(this.GetCellValueAsColor(rowIndex, colIndex)))
                g.FillRectangle(brush, labelBounds);
            // The border is drawn one pixel inside the filled area, so it stays within the swatch;
            // it is skipped when either side is 0 or 1 pixel.
            if (labelBounds.Width > 1 && labelBounds.Height > 1)
                g.DrawRectangle(Pens.Gray, labelBounds.X, labelBounds.Y, labelBounds.Width - 1, labelBounds.Height - 1);
        }

        /// <summary>
        /// 点击
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="e"></param>
        protected override void OnClick(Int32 rowIndex, Int32 colIndex, MouseEventArgs e)
        {
            // A click on a cell that is not yet current does nothing here.
            if (this.CurrentCell.RowIndex != rowIndex || this.CurrentCell.ColIndex != colIndex)
                return;
            if (!this.CurrentCell.IsActive || !this.CurrentStyle.Enabled || !this.CurrentStyle.Clickable)
                return;
            if (e.Button == MouseButtons.Left) // 左键
                this.ShowColorTable(rowIndex, colIndex);
        }
        /// <summary>
        /// 按钮点击
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="button"></param>
        protected override void OnButtonClicked(int rowIndex, int colIndex, int button)
        {
            // A button click opens the dialog without the active, enabled and clickable checks
            // that OnClick makes.
            this.ShowColorTable(rowIndex, colIndex);
        }
    }
}
