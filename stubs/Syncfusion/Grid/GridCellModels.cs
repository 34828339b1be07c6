// Stand-in for Syncfusion (Syncfusion.Windows.Forms.Grid): cell models and renderers, the hook for custom cell types
// registered in GridModel.CellModels under a CellType name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    [Serializable]
    public abstract class GridCellModelBase
    {
        protected GridCellModelBase(GridModel grid) { Model = grid; }
        protected GridCellModelBase(SerializationInfo info, StreamingContext context) { }

        public GridModel Model { get; private set; }
        public GridModel Grid => Model;
        public Size ButtonBarSize { get; set; }

        public abstract GridCellRendererBase CreateRenderer(GridControlBase control);

        public Size QueryPreferredClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
            => OnQueryPrefferedClientSize(g, rowIndex, colIndex, style, queryBounds);

        // Size of the cell's text in its font.
        protected virtual Size OnQueryPrefferedClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            // queryBounds and the row and column indexes are ignored in this stub. The result is
            // the size of the unwrapped text in the style's font, or of one space when the text is
            // empty, with no margins, borders or buttons added. Syncfusion uses queryBounds to
            // choose whether the width or the height is held fixed while the other is measured.
            string text = style?.Text ?? string.Empty;
            if (text.Length == 0) text = " ";
            using (var f = style != null ? style.Font.GdipFont : (Font)Control.DefaultFont.Clone())
            {
                var s = g.MeasureString(text, f);
                return new Size((int)Math.Ceiling(s.Width), (int)Math.Ceiling(s.Height));
            }
        }
    }

    [Serializable]
    public class GridStaticCellModel : GridCellModelBase
    {
        public GridStaticCellModel(GridModel grid) : base(grid) { }
        protected GridStaticCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridStaticCellRenderer(control, this);
    }

    // A button drawn at the right of a cell.
    public class GridCellButton
    {
        public GridCellButton(GridCellRendererBase control) { Renderer = control; }
        public GridCellRendererBase Renderer { get; }
        public Rectangle Bounds { get; set; }
        /// <summary>
        /// rowIndex, colIndex and bActive are not used in this stub. The button is drawn only as
        /// normal or inactive, with none of the pushed or hot looks that Syncfusion's cell buttons
        /// show under the mouse.
        /// </summary>
        public virtual void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            if (Bounds.Width > 0 && Bounds.Height > 0) ControlPaint.DrawButton(g, Bounds, style.Enabled ? ButtonState.Normal : ButtonState.Inactive);
        }
    }

    public class GridCellComboBoxButton : GridCellButton
    {
        public GridCellComboBoxButton(GridCellRendererBase control) : base(control) { }
        public override void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            if (Bounds.Width > 0 && Bounds.Height > 0) ControlPaint.DrawComboButton(g, Bounds, style.Enabled ? ButtonState.Normal : ButtonState.Inactive);
        }
    }

    public abstract class GridCellRendererBase
    {
        private readonly List<GridCellButton> buttons = new List<GridCellButton>();

        protected GridCellRendererBase(GridControlBase grid, GridCellModelBase cellModel) { Grid = grid; Model = cellModel; }

        public GridControlBase Grid { get; }
        public GridCellModelBase Model { get; }
        public GridCurrentCell CurrentCell => Grid.CurrentCell;
        public GridStyleInfo CurrentStyle => CurrentCell.HasCurrentCell ? Grid.Model[CurrentCell.RowIndex, CurrentCell.ColIndex] : new GridStyleInfo();
        public IList<GridCellButton> Buttons => buttons;
        // The value in the cell's editing control while the cell is edited, else the cell's value.
        public virtual object ControlValue
        {
            get => Grid.IsEditing ? (object)Grid.EditorText : CurrentCell.HasCurrentCell ? Grid.Model[CurrentCell.RowIndex, CurrentCell.ColIndex].CellValue : null;
            set { if (Grid.IsEditing) Grid.EditorText = Convert.ToString(value); }
        }
        public string ControlText { get => Grid.IsEditing ? Grid.EditorText : CurrentStyle.Text; set { if (Grid.IsEditing) Grid.EditorText = value; } }

        public void AddButton(GridCellButton button) { if (button != null) buttons.Add(button); }

        // Lets the grid's CurrentCellChanging handlers refuse a change; true when it may go ahead.
        protected bool NotifyCurrentCellChanging() => Grid.RaiseCurrentCellChanging();
        protected void NotifyCurrentCellChanged() => Grid.RaiseCurrentCellChanged();

        // Lays the buttons out at the right of the cell and draws the rest of it through OnDraw.
        public void Draw(Graphics g, Rectangle cellRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            Rectangle client = cellRectangle;
            var bar = Model.ButtonBarSize;
            int bw = bar.Width > 0 ? bar.Width : 17;
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                int h = Math.Min(bar.Height > 0 ? bar.Height : client.Height, client.Height);
                var b = new Rectangle(client.Right - bw, client.Top + (client.Height - h) / 2, bw, h);
                buttons[i].Bounds = b;
                client.Width = Math.Max(0, client.Width - bw);
            }
            OnDraw(g, client, rowIndex, colIndex, style);
            bool active = CurrentCell.RowIndex == rowIndex && CurrentCell.ColIndex == colIndex;
            foreach (var b in buttons) b.Draw(g, rowIndex, colIndex, active, style);
        }

        internal void Click(Rectangle cellRectangle, int rowIndex, int colIndex, MouseEventArgs e)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].Bounds.Contains(e.Location))
                {
                    OnButtonClicked(rowIndex, colIndex, i);
                    Grid.RaiseCellButtonClicked(rowIndex, colIndex, i);
                    return;
                }
            }
            OnClick(rowIndex, colIndex, e);
        }

        protected virtual void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
            => GridControlBase.DrawText(g, clientRectangle, style, style.Text);
        protected virtual void OnClick(int rowIndex, int colIndex, MouseEventArgs e) { }
        protected virtual void OnButtonClicked(int rowIndex, int colIndex, int button) { }
    }

    // The renderer reported for the grid's own cell types (text, combo box, check box, ...).
    internal class GridBuiltInCellModel : GridCellModelBase
    {
        internal GridBuiltInCellModel(GridModel m) : base(m) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridStaticCellRenderer(control, this);
    }

    public class GridStaticCellRenderer : GridCellRendererBase
    {
        public GridStaticCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }
    }
}
