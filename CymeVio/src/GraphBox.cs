/*
 * Draws a two-axis line chart onto a Windows Forms control through one Graphics object created in
 * the constructor. The frame and origin are recomputed in a chain: the MARGIN setter calls
 * ResetFrame, which calls ResetCenter, and the CENTER assignment there calls SetAxis to place the
 * axis endpoints. DrawAxis clears the surface, draws the axes and caches the X and Y value spans.
 * DrawGraph then maps each GRAPH point to pixels with Mapping and joins the points with lines.
 * XMIN, XMAX, YMIN and YMAX must be set before DrawAxis runs, or Mapping scales by stale spans.
 */
using System;

namespace CymeVio
{
    #region //_GraphBox
    public class GraphBox : System.Windows.Forms.UserControl
    {
        #region //grapbox_value
        //AXIS
        private AXIS _axis = new AXIS();
        //Graphics
        private System.Drawing.Graphics _g;
        //CENTER
        private System.Drawing.Point _center;
        /// <summary>
        /// Chooses where the origin sits in the frame; the default, CC, puts it at the middle of
        /// the control.
        /// </summary>
        private CENTER_TYPE _ctype = CENTER_TYPE.CC;
        //distance max
        private double _dDistmaxX;
        /// <summary>
        /// _dDistmaxX and this field hold XMAX - XMIN and YMAX - YMIN. Only DrawAxis writes them,
        /// and Mapping divides by them.
        /// </summary>
        private double _dDistmaxY;
        //stationary max
        private double _xmin;
        private double _xmax;
        private double _ymin;
        private double _ymax;

        /// <summary>
        /// Top-left corner of the drawing frame, inset by the margin, with Y one pixel less than X.
        /// </summary>
        private System.Drawing.Point _pos;

        /// <summary>
        /// _width and _height are the frame size inside the margins. _realwidth and _realheight are
        /// the full size passed to the constructor, and they also bound the CheckPoint test.
        /// </summary>
        private int _width;
        private int _height;
        private int _realwidth;
        private int _realheight;

        /// <summary>
        /// _ctrace turns on ResetGraphCenterTrace in DrawGraph, _drawpoint adds point markers, and
        /// _category enables the axis labels.
        /// </summary>
        private bool _ctrace;
        private int _margin;
        private bool _drawpoint;
        private bool _category;
        #endregion

        /// <summary>
        /// The real size must be stored before MARGIN is set, because the MARGIN setter runs
        /// ResetFrame, which derives the frame and origin from it. InitializeComponent sets the
        /// control's own Size to 1000 by 1000, and that size is independent of these values.
        /// </summary>
        public GraphBox(int width, int height)
        {
            _realwidth = width;
            _realheight = height;

            InitializeComponent();
            _g = this.CreateGraphics();

            MARGIN = 20;
        }

        #region //PROPERTIES
        public double XMIN
        {
            get { return _xmin; }
            set { _xmin = value; }
        }
        public double XMAX
        {
            get { return _xmax; }
            set { _xmax = value; }
        }
        public double YMIN
        {
            get { return _ymin; }
            set { _ymin = value; }
        }
        public double YMAX
        {
            get { return _ymax; }
            set { _ymax = value; }
        }

        /// <summary>
        /// Setting the origin directly also moves the axis endpoints through SetAxis. A later
        /// MARGIN or CENTERTYPE change recomputes the origin and overwrites this value.
        /// </summary>
        public System.Drawing.Point CENTER
        {
            get { return _center; }
            set
            {
                _center = value;
                SetAxis();
            }
        }

        /// <summary>
        /// Changing the type immediately recomputes the origin from the current frame.
        /// </summary>
        public CENTER_TYPE CENTERTYPE
        {
            get { return _ctype; }
            set
            {
                _ctype = value;
                ResetCenter();
            }
        }

        public bool CENTERTRACE
        {
            get { return _ctrace; }
            set { _ctrace = value; }
        }

        public bool DRAWPOINT
        {
            get { return _drawpoint; }
            set { _drawpoint = value; }
        }

        public bool DRAWCATEGORY
        {
            get { return _category; }
            set { _category = value; }
        }

        public int MARGIN
        {
            get { return _margin; }
            set
            {
                _margin = value;
                ResetFrame();
            }
        }
        #endregion

        #region //SUBROUTINE

        /// <summary>
        /// Example: a 240 by 240 box with margin 20 gives _pos (20, 19) and a 200 by 200 frame, and
        /// with CC the origin lands at (120, 120).
        /// </summary>
        public void ResetFrame()
        {
            _pos = new System.Drawing.Point(_margin, _margin - 1);
            _width = _realwidth - 2 * _margin;
            _height = _realheight - 2 * _margin;
            ResetCenter();
        }

        public void SetAxisColor(System.Drawing.Color color)
        {
            _axis.COLOR = color;
        }
        public void SetAxisWidth(float width)
        {
            _axis.WIDTH = width;
        }

        /// <summary>
        /// Setting any label, here or in the two methods below, also turns DRAWCATEGORY on.
        /// </summary>
        public void SetXAxisCategory(string str)
        {
            _axis.XCATEGORY = str;
            _category = true;
        }

        public void SetYAxisCategory(string str)
        {
            _axis.YCATEGORY = str;
            _category = true;
        }

        public void SetAxisCategory(string xstr, string ystr)
        {
            _axis.XCATEGORY = xstr;
            _axis.YCATEGORY = ystr;
            _category = true;
        }
        #endregion

        /// <summary>
        /// Each axis spans the whole frame through the origin. The vertical axis runs at the
        /// origin's X from the frame's top to its bottom, and the horizontal axis runs at the
        /// origin's Y from the frame's left edge to its right.
        /// </summary>
        private void SetAxis()
        {
            _axis.YTOP = new System.Drawing.Point(_center.X, _pos.Y);
            _axis.YBOTTOM = new System.Drawing.Point(_center.X, _pos.Y + _height);
            _axis.XLEFT = new System.Drawing.Point(_pos.X, _center.Y);
            _axis.XRIGHT = new System.Drawing.Point(_pos.X + _width, _center.Y);
        }

        /// <summary>
        /// The two letters of the type give the origin's horizontal place (L, C or R) and then its
        /// vertical place (T, C or B). The C positions use half the full control size, while the
        /// edge positions use the frame bounds. With the frame built by ResetFrame, these match the
        /// frame's middle horizontally and lie within a pixel of it vertically. A value with no
        /// matching case leaves the origin unchanged.
        /// </summary>
        private void ResetCenter()
        {
            switch (_ctype)
            {
                case CENTER_TYPE.CT:
                    CENTER = new System.Drawing.Point((int)(_realwidth * 0.5), _pos.Y);
                    break;
                case CENTER_TYPE.CC:
                    CENTER = new System.Drawing.Point((int)(_realwidth * 0.5), (int)(_realheight * 0.5));
                    break;
                case CENTER_TYPE.CB:
                    CENTER = new System.Drawing.Point((int)(_realwidth * 0.5), _pos.Y + _height);
                    break;
                case CENTER_TYPE.LT:
                    CENTER = _pos;
                    break;
                case CENTER_TYPE.LC:
                    CENTER = new System.Drawing.Point(_pos.X, (int)(_realheight * 0.5));
                    break;
                case CENTER_TYPE.LB:
                    CENTER = new System.Drawing.Point(_pos.X, _pos.Y + _height);
                    break;
                case CENTER_TYPE.RT:
                    CENTER = new System.Drawing.Point(_pos.X + _width, _pos.Y);
                    break;
                case CENTER_TYPE.RC:
                    CENTER = new System.Drawing.Point(_pos.X + _width, (int)(_realheight * 0.5));
                    break;
                case CENTER_TYPE.RB:
                    CENTER = new System.Drawing.Point(_pos.X + _width, _pos.Y + _height);
                    break;
            }
        }

        #region //Draw Axis

        /// <summary>
        /// The axes must come first, because DrawAxis clears the surface and refreshes the value
        /// spans that Mapping uses for the graph.
        /// </summary>
        public void DrawGraphAll(GRAPH graph)
        {
            DrawAxis();
            DrawGraph(graph);
        }

        public void DrawAxis()
        {
            // Wipes everything drawn before, including earlier graphs.
            _g.Clear(System.Drawing.Color.White);
            int axislen = 15;

            System.Drawing.Point y1, y2, x1, x2;
            // When the origin sits on a frame edge, the matching axis line starts at the origin
            // instead of running through it. For example, LB draws the Y axis from the top down to
            // the origin and the X axis from the origin to the right.
            switch (_ctype)
            {
                case CENTER_TYPE.CT:
                    y1 = _center;
                    y2 = _axis.YBOTTOM;
                    x1 = _axis.XLEFT;
                    x2 = _axis.XRIGHT;
                    break;
                case CENTER_TYPE.CC:
                    y1 = _axis.YTOP;
                    y2 = _axis.YBOTTOM;
                    x1 = _axis.XLEFT;
                    x2 = _axis.XRIGHT;
                    break;
                case CENTER_TYPE.CB:
                    y1 = _axis.YTOP;
                    y2 = _center;
                    x1 = _axis.XLEFT;
                    x2 = _axis.XRIGHT;
                    break;
                case CENTER_TYPE.LT:
                    y1 = _center;
                    y2 = _axis.YBOTTOM;
                    x1 = _center;
                    x2 = _axis.XRIGHT;
                    break;
                case CENTER_TYPE.LC:
                    y1 = _axis.YTOP;
                    y2 = _axis.YBOTTOM;
                    x1 = _center;
                    x2 = _axis.XRIGHT;
                    break;
                case CENTER_TYPE.LB:
                    y1 = _axis.YTOP;
                    y2 = _center;
                    x1 = _center;
                    x2 = _axis.XRIGHT;
                    break;
                case CENTER_TYPE.RT:
                    y1 = _center;
                    y2 = _axis.YBOTTOM;
                    x1 = _axis.XLEFT;
                    x2 = _center;
                    break;
                case CENTER_TYPE.RC:
                    y1 = _axis.YTOP;
                    y2 = _axis.YBOTTOM;
                    x1 = _axis.XLEFT;
                    x2 = _center;
                    break;
                case CENTER_TYPE.RB:
                    y1 = _axis.YTOP;
                    y2 = _center;
                    x1 = _axis.XLEFT;
                    x2 = _center;
                    break;
                default:
                    y1 = _axis.YTOP;
                    y2 = _axis.YBOTTOM;
                    x1 = _axis.XLEFT;
                    x2 = _axis.XRIGHT;
                    break;
            }

            // The spans are cached here, so Mapping uses the limits as they stood at the last
            // DrawAxis call; limits of -10 and 10 give a span of 20.
            _dDistmaxX = _xmax - _xmin;
            _dDistmaxY = _ymax - _ymin;
            // Both lines reach axislen, 15 px, past each end. With a frame from Y 19 to 219, the
            // vertical line runs from 4 to 234.
            _g.DrawLine(_axis.PEN, new System.Drawing.Point(y1.X, y1.Y - axislen), new System.Drawing.Point(y2.X, y2.Y + axislen));
            _g.DrawLine(_axis.PEN, new System.Drawing.Point(x1.X - axislen, x1.Y), new System.Drawing.Point(x2.X + axislen, x2.Y));

            if (_category)
            {
                int offset = 2;
                using (System.Drawing.Font font = new System.Drawing.Font("Sans Serif", 10, System.Drawing.FontStyle.Regular))
                {
                // Whatever the origin type, the X label starts 2 px left of and 2 px below the
                // right end of the X axis. The Y label starts 2 px right of the top end of the Y
                // axis and 15 px above it.
                System.Drawing.PointF px = new System.Drawing.PointF(_axis.XRIGHT.X - offset, _axis.XRIGHT.Y + offset);
                System.Drawing.PointF py = new System.Drawing.PointF(_axis.YTOP.X + offset, _axis.YTOP.Y - axislen);

                if (_axis.XCATEGORY != null) _g.DrawString(_axis.XCATEGORY, font, System.Drawing.Brushes.Green, px);
                if (_axis.YCATEGORY != null) _g.DrawString(_axis.YCATEGORY, font, System.Drawing.Brushes.Purple, py);
                }
            }
        }

        /// <summary>
        /// Needs at least two points. Segments are drawn between consecutive points in list order,
        /// and drawing stops at the first segment with an endpoint outside the control, so any
        /// in-range points after it are not drawn.
        /// </summary>
        public void DrawGraph(GRAPH graph)
        {
            int count = graph.GetCount();
            if (count <= 1) return;

            // The trace adjustment runs only for an odd count, and it is at least 3 here, so count
            // - 2 is a valid index. The adjustment rewrites the caller's point objects in place,
            // so the changed values remain in the GRAPH after drawing.
            if (count % 2 == 1 && _ctrace)
                ResetGraphCenterTrace(ref graph);

            for (int i = 0; i < count - 1; i++)
            {
                System.Drawing.Point p1 = Mapping(graph.GetAt(i));
                System.Drawing.Point p2 = Mapping(graph.GetAt(i + 1));

                if (!CheckPoint(p1) || !CheckPoint(p2)) { break; }

                _g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                _g.DrawLine(graph.PEN, p1, p2);

                // Each segment marks its start point, and the last segment also marks its end, so
                // every drawn point gets one 4 by 4 square centred on it.
                if (_drawpoint)
                {
                    // The shared system brush is drawn with and never disposed.
                    System.Drawing.Brush brush = System.Drawing.Brushes.Blue;
                    _g.FillRectangle(brush, new System.Drawing.Rectangle(p1.X - 2, p1.Y - 2, 4, 4));
                    if (i == count - 2)
                        _g.FillRectangle(brush, new System.Drawing.Rectangle(p2.X - 2, p2.Y - 2, 4, 4));
                }
            }
        }

        /// <summary>
        /// The signs of X and Y pick the quadrant. Each coordinate is then scaled by |value| /
        /// |limit| times |limit| / span, which reduces to |value| / span, and placed that fraction
        /// of half the frame size away from the origin. Example: limits of -10 and 10 on both axes,
        /// a 200 by 200 frame and an origin at (120, 120) turn the point (5, 5) into 5 / 20 = 0.25
        /// and map it to (145, 95).
        /// </summary>
        private System.Drawing.Point Mapping(DPoint point)
        {
            bool upperLeft = ((point.X < 0) && (point.Y > 0));
            bool upperRight = ((point.X > 0) && (point.Y > 0));
            bool lowerLeft = ((point.X < 0) && (point.Y < 0));
            bool lowerRight = ((point.X > 0) && (point.Y < 0));

            double dX = 0, dY = 0;
            double screenX = 0, screenY = 0;

            if (upperLeft)
            {
                dX = System.Math.Abs(point.X) / System.Math.Abs(_xmin);
                dY = System.Math.Abs(point.Y) / System.Math.Abs(_ymax);

                dX *= System.Math.Abs(_xmin) / _dDistmaxX;
                dY *= System.Math.Abs(_ymax) / _dDistmaxY;

                screenX = _center.X - (dX * _width / 2);
                screenY = _center.Y - (dY * _height / 2);
            }
            else if (upperRight)
            {
                dX = System.Math.Abs(point.X) / System.Math.Abs(_xmax);
                dY = System.Math.Abs(point.Y) / System.Math.Abs(_ymax);

                dX *= System.Math.Abs(_xmax) / _dDistmaxX;
                dY *= System.Math.Abs(_ymax) / _dDistmaxY;

                screenX = _center.X + (dX * _width / 2);
                screenY = _center.Y - (dY * _height / 2);
            }
            else if (lowerLeft)
            {
                dX = System.Math.Abs(point.X) / System.Math.Abs(_xmin);
                dY = System.Math.Abs(point.Y) / System.Math.Abs(_ymin);

                dX *= System.Math.Abs(_xmin) / _dDistmaxX;
                dY *= System.Math.Abs(_ymin) / _dDistmaxY;

                screenX = _center.X - (dX * _width / 2);
                screenY = _center.Y + (dY * _height / 2);
            }
            else if (lowerRight)
            {
                dX = System.Math.Abs(point.X) / System.Math.Abs(_xmax);
                dY = System.Math.Abs(point.Y) / System.Math.Abs(_ymin);

                dX *= System.Math.Abs(_xmax) / _dDistmaxX;
                dY *= System.Math.Abs(_ymin) / _dDistmaxY;

                screenX = _center.X + (dX * _width / 2);
                screenY = _center.Y + (dY * _height / 2);
            }
            else
            {
                // A point with X or Y exactly 0 fits no quadrant and lies on an axis: the other value
                // is placed along that axis by the same value / span scale. A zero stays on the origin
                // without dividing, so a collapsed span gives no 0/0.
                screenX = _center.X + (point.X == 0 ? 0 : point.X / _dDistmaxX * _width / 2);
                screenY = _center.Y - (point.Y == 0 ? 0 : point.Y / _dDistmaxY * _height / 2);
            }
            // The cast truncates toward zero, so 145.9 becomes 145.
            return new System.Drawing.Point((int)screenX, (int)screenY);
        }

        /// <summary>
        /// Fits the polyline into the value limits in three passes. First every point is shifted by
        /// the middle of the limits. Then the points are scaled about the middle point so that the
        /// point furthest outside on each axis lands on its limit. Finally one end point may be
        /// moved onto an X limit along its end segment. When the limits' middle is the origin, the
        /// method returns before any pass and the points stay untouched.
        /// </summary>
        private void ResetGraphCenterTrace(ref GRAPH graph)
        {
            int count = graph.GetCount();
            double cx = (_xmax + _xmin) / 2;
            double cy = (_ymax + _ymin) / 2;
            if (cx == 0 && cy == 0) return;

            int i;
            DPoint p;
            for (i = 0; i < count; i++)
            {
                p = graph.GetAt(i);
                // Each DPoint is changed in place, and SetAt then stores the same object back.
                p.X += cx; p.Y += cy;
                graph.SetAt(i, p);
            }

            double dmaxXfault = 0;
            double dmaxYfault = 0;
            int imaxXfaultindex = -1;
            int imaxYfaultindex = -1;
            // Finds, for each axis, the point lying furthest beyond its limits. The strict
            // comparison keeps the earliest index on ties, and an index left at -1 means every
            // point is within the limits on that axis.
            for (i = 0; i < count; i++)
            {
                double dfaultX = 0, dfaultY = 0;
                p = graph.GetAt(i);
                if (p.X > _xmax)
                    dfaultX = p.X - _xmax;
                else if (p.X < _xmin)
                    dfaultX = _xmin - p.X;

                if (p.Y > _ymax)
                    dfaultY = p.Y - _ymax;
                else if (p.Y < _ymin)
                    dfaultY = _ymin - p.Y;

                if (dfaultX > dmaxXfault)
                {
                    dmaxXfault = dfaultX;
                    imaxXfaultindex = i;
                }
                if (dfaultY > dmaxYfault)
                {
                    dmaxYfault = dfaultY;
                    imaxYfaultindex = i;
                }
            }

            // Scaling pivots on the middle point, which therefore keeps its position.
            int half = count / 2;
            DPoint half_p = graph.GetAt(half);
            double ctx = half_p.X;
            double cty = half_p.Y;

            if (dmaxXfault > 0 && imaxXfaultindex >= 0)
            {
                DPoint maxXfaultpoint = graph.GetAt(imaxXfaultindex);
                double rate = 0;
                // Example: with limits 0 and 10, a pivot X of 5 and a worst X of 15, the rate is
                // (10 - 5) / (15 - 5) = 0.5, so 15 moves to 10 and 7 moves to 6.
                if (maxXfaultpoint.X > _xmax)
                {
                    rate = (_xmax - ctx) / (maxXfaultpoint.X - ctx);
                }
                else if (maxXfaultpoint.X < _xmin)
                {
                    rate = (_xmin - ctx) / (maxXfaultpoint.X - ctx);
                }

                for (int index = 0; index < count; index++)
                {
                    DPoint tmp_p = graph.GetAt(index);
                    tmp_p.X -= ctx;
                    tmp_p.X *= rate;
                    tmp_p.X += ctx;
                    graph.SetAt(index, tmp_p);
                }
            }

            if (dmaxYfault > 0 && imaxYfaultindex >= 0)
            {
                // The Y pass works the same way and runs after the X pass; the pivot Y was read
                // before either pass.
                DPoint maxYfaultpoint = graph.GetAt(imaxYfaultindex);
                double rate = 0;
                if (maxYfaultpoint.Y > _ymax)
                {
                    rate = (_ymax - cty) / (maxYfaultpoint.Y - cty);
                }
                else if (maxYfaultpoint.Y < _ymin)
                {
                    rate = (_ymin - cty) / (maxYfaultpoint.Y - cty);
                }

                for (int index = 0; index < count; index++)
                {
                    DPoint tmp_p = graph.GetAt(index);
                    tmp_p.Y -= cty;
                    tmp_p.Y *= rate;
                    tmp_p.Y += cty;
                    graph.SetAt(index, tmp_p);
                }
            }

            // Over point adjust
            if (imaxXfaultindex == 0)
            {
                // When the worst X point was the first one, the last point is moved onto XMIN if
                // it lies to the right of it, sliding along the line through the last two points.
                // Example: last (4, 2), previous (6, 6) and XMIN 0 give a slope of 2, so the last
                // point becomes (0, -6).
                DPoint first = graph.GetAt(count - 1);
                DPoint second = graph.GetAt(count - 2);
                if (first.X > _xmin)
                {
                    double rate = (first.Y - second.Y) / (first.X - second.X);
                    first.Y = first.Y + rate * (_xmin - first.X);
                    first.X = _xmin;
                    graph.SetAt(count - 1, first);
                }
            }
            else if (imaxXfaultindex == (count - 1))
            {
                // In the mirror case the worst X point was the last one, so the first point is
                // moved onto XMAX along its first segment when it lies to the left of it.
                DPoint first = graph.GetAt(0);
                DPoint second = graph.GetAt(1);
                if (first.X < _xmax)
                {
                    double rate = (first.Y - second.Y) / (first.X - second.X);
                    first.Y = first.Y + rate * (_xmax - first.X);
                    first.X = _xmax;
                    graph.SetAt(0, first);
                }
            }

            return;
        }

        /// <summary>
        /// The bounds are inclusive and use the full control size, not the frame, so points inside
        /// the margin still pass.
        /// </summary>
        private bool CheckPoint(System.Drawing.Point point)
        {
            if ((point.X > _realwidth || point.X < 0)) return false;
            if ((point.Y > _realheight || point.Y < 0)) return false;
            return true;
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Besides the designer components, this also disposes the Graphics object created in the
        /// constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_g != null)
                {
                    _g.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region //Component designer variables
        private System.ComponentModel.IContainer components;
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GraphBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "GraphBox";
            this.Size = new System.Drawing.Size(1000, 1000);
            this.ResumeLayout(false);
        }
        #endregion

    }
    #endregion
}
