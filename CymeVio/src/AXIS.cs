/*
 * Holds the endpoints, pen and label text of a chart's two axis lines. The four points are set
 * from outside and only stored. Setting COLOR or WIDTH also writes the value into the pen, so the
 * pen used for drawing follows them.
 */
namespace CymeVio
{
    public class AXIS
    {
        /// <summary>
        /// These are the top and bottom ends of the vertical axis; XLEFT and XRIGHT below are the
        /// left and right ends of the horizontal one.
        /// </summary>
        private System.Drawing.Point _ytop;
        private System.Drawing.Point _ybottom;
        private System.Drawing.Point _xleft;
        private System.Drawing.Point _xright;

        private float _width = 2;
        /// <summary>
        /// Starts black and 2 wide to match _color and _width, but replacing the pen through PEN
        /// does not update those two fields.
        /// </summary>
        private System.Drawing.Pen _pen = new System.Drawing.Pen(System.Drawing.Color.Black, 2);
        private System.Drawing.Color _color = System.Drawing.Color.Black;

        /// <summary>
        /// Axis label text, drawn only when not null.
        /// </summary>
        private string _xcategory;
        private string _ycategory;

        #region //PROPERTIES
        public System.Drawing.Point YTOP
        {
            get { return _ytop; }
            set { _ytop = value; }
        }

        public System.Drawing.Point YBOTTOM
        {
            get { return _ybottom; }
            set { _ybottom = value; }
        }

        public System.Drawing.Point XLEFT
        {
            get { return _xleft; }
            set { _xleft = value; }
        }

        public System.Drawing.Point XRIGHT
        {
            get { return _xright; }
            set { _xright = value; }
        }

        public System.Drawing.Pen PEN
        {
            get { return _pen; }
            set { _pen = value; }
        }

        public System.Drawing.Color COLOR
        {
            get { return _color; }
            set { _color = value; _pen.Color = _color; }
        }

        public float WIDTH
        {
            get { return _width; }
            set { _width = value; _pen.Width = _width; }
        }

        public string XCATEGORY
        {
            get { return _xcategory; }
            set { _xcategory = value; }
        }

        public string YCATEGORY
        {
            get { return _ycategory; }
            set { _ycategory = value; }
        }
        #endregion
    }
}
