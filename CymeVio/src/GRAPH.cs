/*
 * Stores a polyline as an ordered list of double-precision points, together with the pen it is
 * drawn with. Points are appended with Add, read and replaced by index, and removed all at once by
 * Clear, which the finalizer also calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// DPoint is a mutable reference type, so a DPoint returned by GetAt is the stored object
    /// itself and changing its X or Y changes the graph's point.
    /// </summary>
    public class DPoint
    {
        private double _x;
        private double _y;

        public DPoint(double x, double y)
        {
            this._x = x;
            this._y = y;
        }

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }
    }

    public class GRAPH
    {
        private float _width = 2;
        /// <summary>
        /// This is the pen actually used to draw the line; the COLOR and WIDTH setters only store
        /// their values and never touch it.
        /// </summary>
        private System.Drawing.Pen _pen = new System.Drawing.Pen(System.Drawing.Color.Red, 2);
        private System.Drawing.Color _color = System.Drawing.Color.Black;

        private List<DPoint> _points = new List<DPoint>();

        #region //PROPERTIES
        public System.Drawing.Pen PEN
        {
            get { return _pen; }
            set { _pen = value; }
        }

        public System.Drawing.Color COLOR
        {
            get { return _color; }
            set { _color = value; }
        }

        public float WIDTH
        {
            get { return _width; }
            set { _width = value; }
        }

        #endregion

        ~GRAPH()
        {
            Clear();
        }

        public void Add(double x, double y)
        {
            _points.Add(new DPoint(x, y));
        }

        public void Add(DPoint p)
        {
            _points.Add(p);
        }

        /// <summary>
        /// An index equal to the count first shows a message box built from TM._LS and
        /// DBAdapter.GetProductName. The list indexer then still runs and throws for that index, as
        /// it does for any other out-of-range index.
        /// </summary>
        public DPoint GetAt(int index)
        {
            if (index == GetCount())
            {
                MessageBox.Show(TM._LS("IDS_CMD_GRAPHBOX_ERR"), DBAdapter.GetProductName());
            }
            return _points[index];
        }

        /// <summary>
        /// Replaces a point by removing and then inserting at the same index, so index must already
        /// lie within the list.
        /// </summary>
        public void SetAt(int index, DPoint point)
        {
            _points.RemoveAt(index);
            _points.Insert(index, point);
        }
        public int GetCount()
        {
            return _points.Count;
        }
        public void Clear()
        {
            _points.Clear();
        }
    }
}
