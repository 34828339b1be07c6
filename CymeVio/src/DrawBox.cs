/*
 * Draws lines, small circles and labelled strings onto the control, taking coordinates in a
 * real-valued world range and turning them into pixels. Each public draw call converts its world
 * point with ConvertX/ConvertY, using the world-units-per-pixel values from SetMinMax.
 * MappingPoint then adds the centering shift from SetCenter, the top-left margin and an optional
 * vertical mirror, and the result is drawn with the Graphics obtained once in the constructor.
 * InitDrawArea must run after the margins are set and before SetMinMax and SetCenter, because both
 * read the area size it computes. SetCenter must follow SetMinMax, since it converts through the
 * units that call sets.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace CymeVio
{
    public class DrawBox : UserControl
    {
        /// <summary>
        /// Obtained once with CreateGraphics and used by every draw call, so drawings go straight
        /// to the screen outside any Paint handler; it is disposed in Dispose.
        /// </summary>
        private Graphics m_Graphics;

        /// <summary>
        /// Pixel size given to the constructor; the draw area is derived from these, not from the
        /// control's Size set in InitializeComponent.
        /// </summary>
        private int m_nRealWidth;
        private int m_nRealHeight;

        private int m_nAreaWidth;
        private int m_nAreaHeight;

        private Point m_pStartPos;
        private Point m_pEndPos;

        private Font m_Font;

        private int m_nXMargin = 35;
        private int m_nYMargin = 20;
        private Color m_Color = Color.Black;
        private float m_fLineSize = 2;

        private double m_dXMin;
        private double m_dXMax;
        private double m_dYMin;
        private double m_dYMax;

        /// <summary>
        /// World units per pixel. m_dUnit is the larger of m_dXUnit and m_dYUnit and serves both
        /// axes when proportions are constrained, so one world unit has the same pixel length in x
        /// and y.
        /// </summary>
        private double m_dUnit;
        private double m_dXUnit;
        private double m_dYUnit;

        private double m_dRealCenterX;
        private double m_dRealCenterY;
        private Point m_pAreaCenter;

        /// <summary>
        /// Pixel shift that puts the point given to SetCenter at the area center; both stay 0 until
        /// SetCenter runs, so the default DRAW_AT_CENTER of true adds nothing before then.
        /// </summary>
        private int m_nXMove;
        private int m_nYMove;

        private bool m_bDrawAtCenter = true;
        private bool m_bReverseY;
        private bool m_bConstrainProportion = true;
        private bool m_bDrawStringEllipse = true;

        private IContainer components;


        public DrawBox(int width, int height)
        {
            m_nRealWidth = width;
            m_nRealHeight = height;

            InitializeComponent();
            InitGDI();
        }

        /// <summary>
        /// Example with width and height 1000 and the default margins 35 and 20: the area is 930 by
        /// 960 pixels, from (35, 20) to (965, 980), with its center at (500, 500).
        /// </summary>
        public void InitDrawArea()
        {
            m_pStartPos = new Point(m_nXMargin, m_nYMargin);
            m_nAreaWidth = m_nRealWidth - 2 * m_nXMargin;
            m_nAreaHeight = m_nRealHeight - 2 * m_nYMargin;
            m_pEndPos = new Point(m_pStartPos.X + m_nAreaWidth, m_pStartPos.Y + m_nAreaHeight);
            m_pAreaCenter = new Point(m_pStartPos.X + m_nAreaWidth / 2, m_pStartPos.Y + m_nAreaHeight / 2);
        }

        private void InitGDI()
        {
            m_Graphics = this.CreateGraphics();
            m_Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Margins are read only by InitDrawArea, so a change takes effect only when that is called
        /// again.
        /// </summary>
        public int XMARGIN
        {
            set { m_nXMargin = value; }
            get { return m_nXMargin; }
        }

        public int YMARGIN
        {
            set { m_nYMargin = value; }
            get { return m_nYMargin; }
        }

        public float LINE_SIZE
        {
            set { m_fLineSize = value; }
        }

        /// <summary>
        /// Used for lines and text; circles are always drawn with a white pen.
        /// </summary>
        public Color COLOR
        {
            set { m_Color = value; }
        }

        /// <summary>
        /// Must be set before any string is drawn, because DrawString reads its size for text
        /// placement and for the backing ellipse.
        /// </summary>
        public Font FONT
        {
            set { m_Font = value; }
        }

        public bool DRAW_AT_CENTER
        {
            set { m_bDrawAtCenter = value; }
        }

        public bool REVERSE_Y
        {
            set { m_bReverseY = value; }
        }

        public bool CONSTRAIN_PROPORTION
        {
            set { m_bConstrainProportion = value; }
        }

        public bool DRAW_STRING_ELLIPSE
        {
            set { m_bDrawStringEllipse = value; }
        }


        public void DrawLineByRealPoint(double x1, double y1, double x2, double y2)
        {   
            Point c = new Point(ConvertX(x1), ConvertY(y1));
            Point d = new Point(ConvertX(x2), ConvertY(y2));

            DrawLine(c, d);
        }

        public void DrawCircleByRealPoint(double x, double y)
        {
            Point c = new Point(ConvertX(x), ConvertY(y));

            DrawCircle(c);
        }

        public void DrawStringByRealPoint(uint nStr, double x, double y)
        {
            DrawStringByRealPoint(nStr.ToString(), x, y);
        }

        public void DrawStringByRealPoint(string str, double x, double y)
        {
            Point c = new Point(ConvertX(x), ConvertY(y));

            DrawString(str, c);
        }

        private void DrawLine(Point p1, Point p2)
        {
            Point map1 = MappingPoint(p1);
            Point map2 = MappingPoint(p2);

            // A new pen per line picks up the current COLOR and LINE_SIZE.
            Pen pen = new Pen(m_Color, m_fLineSize);
            
            m_Graphics.DrawLine(pen, map1, map2);
            pen.Dispose();

            m_Graphics.Flush();
        }

        private void DrawCircle(Point p)
        {
            Point mapped = MappingPoint(p);
            
            int diameter = 10;
            Pen pen = new Pen(Color.White);
            // The mapped point becomes the upper-left corner of the 10-pixel bounding square, not
            // the circle's center.
            m_Graphics.DrawEllipse(pen, mapped.X, mapped.Y, diameter, diameter);
            pen.Dispose();

            m_Graphics.Flush();
        }

        private void DrawString(string str, Point p)
        {   
            Point mp = MappingPoint(p);

            if (m_bDrawStringEllipse)
            {
                // The backing ellipse size is estimated from character count and font size: "12"
                // at size 10 gives 2*10*0.75 = 15 wide and 10*1.5 = 15 high, and CorrectEllipsePos
                // centers it on the mapped point.
                int ew = (int)(str.Length * m_Font.Size * 0.75f);
                int eh = (int)(m_Font.Size * 1.5f);
                Point cp;
                CorrectEllipsePos(mp, out cp, ew, eh);
                using (SolidBrush ellipseBrush = new SolidBrush(Color.White))
                    m_Graphics.FillEllipse(ellipseBrush, cp.X,cp.Y, ew, eh);
            }

            // The ellipse is drawn first so the text lands on top of it.
            CorrectFontPos(str, ref mp);
            using (SolidBrush textBrush = new SolidBrush(m_Color))
                m_Graphics.DrawString(str, m_Font, textBrush, mp);

            m_Graphics.Flush();
        }

        public void ClearBox(Color color)
        {
            m_Graphics.Clear(color);
        }

        /// <summary>
        /// Applies the centering shift, then the margin offset, then, if REVERSE_Y is set, mirrors
        /// y about the area center. With a center y of 500, a y of 260 becomes 740, so larger world
        /// y values appear higher on screen.
        /// </summary>
        private Point MappingPoint(Point point)
        {
            if (m_bDrawAtCenter)
            {
                point.X += m_nXMove;
                point.Y += m_nYMove;
            }

            point.X += m_pStartPos.X;
            point.Y += m_pStartPos.Y;

            if (m_bReverseY)
            {
                point.Y = m_pAreaCenter.Y + (m_pAreaCenter.Y - point.Y);
            }

            return new Point(point.X, point.Y);
        }

        /// <summary>
        /// Truncates toward zero to whole pixels. Example: with xmin 0 and a unit of 0.1, x = 50
        /// gives 500 pixels from the area's left edge before MappingPoint.
        /// </summary>
        private int ConvertX(double dx)
        {
            if (m_bConstrainProportion)
            {
                return (int)((dx - m_dXMin) / m_dUnit);
            }

            return (int)((dx - m_dXMin) / m_dXUnit);
        }

        private int ConvertY(double dy)
        {
            if (m_bConstrainProportion)
            {
                return (int)((dy - m_dYMin) / m_dUnit);
            }

            return (int)((dy - m_dYMin) / m_dYUnit);
        }

        /// <summary>
        /// Picks the coarser of the two per-pixel units so the whole range fits on both axes.
        /// Example: a 930 by 960 area with x from 0 to 93 and y from 0 to 48 gives 0.1 and 0.05.
        /// m_dUnit is then 0.1, so y uses only about half the height.
        /// </summary>
        public void SetMinMax(double xmin, double xmax, double ymin, double ymax)
        {
            m_dXMin = xmin;
            m_dXMax = xmax;
            m_dYMin = ymin;
            m_dYMax = ymax;

            double dx = m_dXMax - m_dXMin;
            double dy = m_dYMax - m_dYMin;

            m_dXUnit = dx / m_nAreaWidth;
            m_dYUnit = dy / m_nAreaHeight;

            if (m_dXUnit > m_dYUnit)
            {
                m_dUnit = m_dXUnit;
                return;
            }
            m_dUnit = m_dYUnit;
        }

        /// <summary>
        /// Example continuing SetMinMax: a center x of 20 converts to 200, so m_nXMove is 465 - 200
        /// = 265 and x = 20 lands at the middle of the area. Setting the center also turns
        /// DRAW_AT_CENTER back on.
        /// </summary>
        public void SetCenter(double cenx, double ceny)
        {
            m_dRealCenterX = cenx;
            m_dRealCenterY = ceny;

            m_nXMove = m_nAreaWidth / 2 - ConvertX(m_dRealCenterX);
            m_nYMove = m_nAreaHeight / 2 - ConvertY(m_dRealCenterY);

            m_bDrawAtCenter = true;
        }

        /// <summary>
        /// Moves the anchor left by 0.4 font sizes per character and up by 0.75 font size so the
        /// text sits roughly centered on the point; "12" at size 10 shifts 8 pixels left and 7 up.
        /// </summary>
        private void CorrectFontPos(string str, ref Point p)
        {
            float dx = m_Font.Size * 0.4f;
            float dy = m_Font.Size * 0.75f;

            p.X -= (int)(str.Length * dx);
            p.Y -= (int)dy;
        }

        private void CorrectEllipsePos(Point mp, out Point cp, int ellipseWidth, int ellipseHeight)
        {
            cp = new Point(mp.X - ellipseWidth / 2, mp.Y - ellipseHeight / 2);
        }

        /// <summary>
        /// Also releases the Graphics created in InitGDI.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && m_Graphics != null)
            {
                m_Graphics.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "ElementDetailBox";
            this.Size = new System.Drawing.Size(1000, 1000);
            this.ResumeLayout(false);
        }
    }
}
