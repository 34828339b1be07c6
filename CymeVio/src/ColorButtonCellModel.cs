/*
 * Grid cell model for the "ColorButton" cell type. It keeps the color table it is given for its
 * renderer, reserves a 17 by 20 button bar, and creates a ColorButtonCellRenderer, passing itself
 * as the model.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;

using Syncfusion.Windows.Forms.Grid;
using MLib;

namespace CymeVio
{
    public class ColorButtonCellModel : GridStaticCellModel
    {
        internal MColorTable colorTable = null;

        protected ColorButtonCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        public ColorButtonCellModel(GridModel grid, MColorTable colorTable)
            : base(grid)
        {
            this.colorTable = colorTable;
            ButtonBarSize = new Size(17, 20);
        }

        public static readonly string CellTypeName = "ColorButton";

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new ColorButtonCellRenderer(control, this);
        }

        protected override Size OnQueryPrefferedClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            Size s = base.OnQueryPrefferedClientSize(g, rowIndex, colIndex, style, queryBounds);
            // The preferred size adds the button bar width and is at least as tall as the bar. For
            // example, a base size of 50 by 15 becomes 67 by 20.
            s.Width = s.Width + this.ButtonBarSize.Width;
            s.Height = ((s.Height > this.ButtonBarSize.Height) ? s.Height : this.ButtonBarSize.Height);

            return s;
        }
    }
}
