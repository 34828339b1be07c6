/*
 * Draws a close-up of one selected mesh element, or of one interface and its neighbouring
 * elements, onto a DrawBox, using each node's x and z as the plot's horizontal and vertical
 * coordinates. RegisterElementDrawingInfo fetches the element's nodes from the database adapter
 * and fits the DrawBox to their bounds. RegisterInterfaceDrawingInfo hands the interface record to
 * an InterfaceAdjacentRestructor and fits the box to the bounds it reports. The matching
 * DrawWhenSelecting* method must then run against that stored state. Every draw step sets colour,
 * line size and font on the shared DrawBox before using it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;

namespace CymeVio
{
    public class ElementDetailDrawer
    {
        /// <summary>
        /// Target surface whose colour, font, line size and margins are changed by each drawing
        /// step before it draws.
        /// </summary>
        private DrawBox m_DrawBox;

        /// <summary>
        /// Source of node and interface records, obtained once in the constructor and checked for a
        /// connection on each registration.
        /// </summary>
        private GTS2D_adp.DBAdapter m_DB;
        
        /// <summary>
        /// Bounds of the registered element's corner nodes in x and z. ResetInfo sets them to
        /// inverted extremes so the first node sets all four.
        /// </summary>
        private double m_dXMin, m_dXMax, m_dYMin, m_dYMax;

        /// <summary>
        /// Key of the registered element, 0 when none; the element number is only drawn when this
        /// is non-zero.
        /// </summary>
        private uint m_ElemK;
        /// <summary>
        /// Corner node keys and records, kept index-aligned: entry i of m_aNodeD belongs to key i
        /// of m_aNodeK.
        /// </summary>
        private List<uint> m_aNodeK = new List<uint>();
        private List<gdbAdapter.T_NODE_CS> m_aNodeD = new List<gdbAdapter.T_NODE_CS>();
        /// <summary>
        /// Keys and records of the element's extra nodes from aInfoK, index-aligned like the corner
        /// lists; they are labelled but never enter the bounds.
        /// </summary>
        private List<uint> m_aMidK = new List<uint>();
        private List<gdbAdapter.T_NODE_CS> m_aMidD = new List<gdbAdapter.T_NODE_CS>();

        /// <summary>
        /// Holds the restructured interface geometry between RegisterInterfaceDrawingInfo and
        /// DrawWhenSelectingInterface.
        /// </summary>
        private InterfaceAdjacentRestructor m_IAR = new InterfaceAdjacentRestructor();

        /// <summary>
        /// Scratch output of CalcNumPos, overwritten for every label.
        /// </summary>
        private double m_dTempX, m_dTempZ;

        /// <summary>
        /// Indexes into a local-axis point array: origin, end of the Z axis, end of the X axis.
        /// </summary>
        const int C = 0;
        const int Z = 1;
        const int X = 2;

        /// <summary>
        /// Set through DRAW_LOCAL_AXIS; when false, DrawWhenSelectingInterface skips the axis lines
        /// and letters.
        /// </summary>
        private bool m_bDrawLocalAxis;

        // Made once and reused by every draw.
        private static readonly Font m_NodeNumFont = new Font("Sans Serif", 10, FontStyle.Regular);
        private static readonly Font m_NumFont = new Font("Sans Serif", 13, FontStyle.Bold);
        private static readonly Font m_AxisFont = new Font("Sans Serif", 8, FontStyle.Regular);

        public ElementDetailDrawer(DrawBox box)
        {
            // The box is set up to flip the vertical axis and draw centred before any registration
            // runs.
            m_DrawBox = box;
            m_DrawBox.REVERSE_Y = true;
            m_DrawBox.DRAW_AT_CENTER = true;
            m_bDrawLocalAxis = true;
            ConnectDB();
        }
        private void ConnectDB()
        {
            m_DB = GTS2D_adp.DBAdapter.GetDocPoint();
        }

        public bool DRAW_LOCAL_AXIS
        {
            set { m_bDrawLocalAxis = value; }
        }

        public void RegisterElementDrawingInfo(uint ElemK, gdbAdapter.T_ELEM_CS ElemD)
        {
            // Without a connection nothing is reset, so the previous element's data stays in
            // place.
            if (!m_DB.isConnectDB())
            {
                return;
            }

            // Clears the lists and restores the inverted bounds so nodes from an earlier element
            // do not leak into this one.
            ResetInfo();

            // Element
            m_ElemK = ElemK;
            // Node keys end at the first 0, so an element with a trailing 0 key gives a shorter
            // list. A node that cannot be read ends the method at once: earlier nodes stay in the
            // lists, but the DrawBox extents are not updated.
            for (int i = 0; i < ElemD.aNodeK.Count; i++)
            {
                if (ElemD.aNodeK[i] == 0)
                {
                    break;
                }
                gdbAdapter.T_NODE_CS myNodeD = new gdbAdapter.T_NODE_CS();
                if (!m_DB.meshAdapter.GetNode(ElemD.aNodeK[i], myNodeD))
                {
                    return;
                }
                else
                {
                    m_aNodeK.Add(ElemD.aNodeK[i]);
                    m_aNodeD.Add(myNodeD);
                    // Example: nodes at (0,0), (2,0) and (2,1) give x from 0 to 2 and z from 0 to
                    // 1, and so a centre of (1, 0.5).
                    CalcMinMax(myNodeD, ref m_dXMin, ref m_dXMax, ref m_dYMin, ref m_dYMax);
                }
            }
            // Same early stop at the first 0 key and the same abort on a failed read as the corner
            // loop, but these nodes do not affect the bounds.
            for (int i = 0; i < ElemD.aInfoK.Count; i++)
            {
                if (ElemD.aInfoK[i] == 0) break;
                gdbAdapter.T_NODE_CS myNodeD = new gdbAdapter.T_NODE_CS();
                if (!m_DB.meshAdapter.GetNode(ElemD.aInfoK[i], myNodeD))
                {
                    return;
                }
                else
                {
                    m_aMidK.Add(ElemD.aInfoK[i]);
                    m_aMidD.Add(myNodeD);
                }
            }
            // Margins are set before InitDrawArea. CONSTRAIN_PROPORTION is true here, unlike for
            // interfaces, so an element keeps its real shape.
            m_DrawBox.XMARGIN = 35;
            m_DrawBox.YMARGIN = 20;
            m_DrawBox.InitDrawArea();
            m_DrawBox.CONSTRAIN_PROPORTION = true;
            m_DrawBox.SetMinMax(m_dXMin, m_dXMax, m_dYMin, m_dYMax);
            m_DrawBox.SetCenter((m_dXMin + m_dXMax) / 2, (m_dYMin + m_dYMax) / 2);
        }
        /// <summary>
        /// Does not call ResetInfo, so the last element's lists stay stored. DrawElemNumAtCenter
        /// still averages those nodes.
        /// </summary>
        public void RegisterInterfaceDrawingInfo(uint ElemK)
        {
            if (!m_DB.isConnectDB())
            {
                return;
            }

            gdbAdapter.T_INTERFACE_ADJACENT_CS InterfaceAdjacentD = new gdbAdapter.T_INTERFACE_ADJACENT_CS();
            // A missing record or a failed restructure returns before the box is touched, and
            // m_IAR keeps whatever Restruct left in it.
            if (!m_DB.meshAdapter.GetInterfaceAdjacent(ElemK, InterfaceAdjacentD))return;
            if (!m_IAR.Restruct(ElemK, InterfaceAdjacentD)) return;
            // Only these two interface types set margins; any other type keeps the margins from
            // the previous registration.
            if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                m_DrawBox.XMARGIN = 35;
                m_DrawBox.YMARGIN = 20;
            }
            else if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                m_DrawBox.XMARGIN = 15;
                m_DrawBox.YMARGIN = 10;
            }
            m_DrawBox.InitDrawArea();
            // Proportions are not constrained for interfaces, so x and y may be scaled differently
            // to fill the box.
            m_DrawBox.CONSTRAIN_PROPORTION = false;
            m_DrawBox.SetMinMax(m_IAR.XMIN, m_IAR.XMAX, m_IAR.YMIN, m_IAR.YMAX);
            m_DrawBox.SetCenter(m_IAR.CETNERX, m_IAR.CETNERY);
        }

        public void Wheel(int delta)
        {
            
        }

        /// <summary>
        /// Draw order matters: lines first, then node labels, then the element number, so the text
        /// lands on top of the lines.
        /// </summary>
        public void DrawWhenSelecting1DElem()
        {
            Draw1DElem(m_aNodeD);
            Draw1DNodeNum(m_aNodeK, m_aNodeD);
            Draw1DElemNum();
        }
        public void DrawWhenSelecting2DElem()
        {
            Draw2DElem(m_aNodeD);
            Draw2DNodeNum(m_aNodeK, m_aNodeD, m_aMidK, m_aMidD);
            Draw2DElemNum();
        }
        public void DrawWhenSelectingInterface(bool b2DInfo, bool b1DInfo)
        {
            // A zero key means no interface was registered successfully, so nothing is drawn.
            if (m_IAR.INTERFACE_KEY == 0) return;
            // Adjacent 1D data only exists for a 1D-2D interface, so the b1DInfo flag has no
            // effect for other types.
            if (b1DInfo && m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                DrawAdjacent1DInfo();
            }
            if (b2DInfo)
            {
                DrawAdjacent2DInfo();
            }
            DrawInterfaceNum();
            if (m_bDrawLocalAxis) DrawLocalAxis();
        }

        /// <summary>
        /// Only the first two nodes are used; a list with fewer than two draws nothing.
        /// </summary>
        private void Draw1DElem(List<gdbAdapter.T_NODE_CS> aNodeD)
        {
            if (aNodeD.Count < 2)
            {
                return;
            }
            else
            {
                m_DrawBox.LINE_SIZE = 2;
                m_DrawBox.COLOR = Color.Red;
                m_DrawBox.DrawLineByRealPoint(aNodeD[0].x, aNodeD[0].z, aNodeD[1].x, aNodeD[1].z);
            }
        }
        private void Draw1DNodeNum(List<uint> aNodeK, List<gdbAdapter.T_NODE_CS> aNodeD)
        {
            // Only the first two keys are labelled. A zero key is skipped, but its node position
            // still counts toward the two-entry minimum.
            if (aNodeK.Count < 2)
            {
                return;
            }
            m_DrawBox.COLOR = Color.Black;
            m_DrawBox.FONT = m_NodeNumFont;
            m_DrawBox.DRAW_STRING_ELLIPSE = true;
            if (aNodeK[0] != 0)
            {
                CalcNumPos(aNodeD[0].x, aNodeD[0].z, out m_dTempX, out m_dTempZ);
                m_DrawBox.DrawStringByRealPoint(aNodeK[0], m_dTempX, m_dTempZ);
            }
            if (aNodeK[1] != 0)
            {
                CalcNumPos(aNodeD[1].x, aNodeD[1].z, out m_dTempX, out m_dTempZ);
                m_DrawBox.DrawStringByRealPoint(aNodeK[1], m_dTempX, m_dTempZ);
            }
        }
        private void Draw1DElemNum()
        {
            DrawElemNumAtCenter(m_ElemK);
        }

        /// <summary>
        /// Draws the outline as a closed loop. The modulo joins the last node back to the first:
        /// with 4 nodes the edges are 0-1, 1-2, 2-3 and 3-0. Fewer than three nodes draws nothing.
        /// </summary>
        private void Draw2DElem(List<gdbAdapter.T_NODE_CS> aNodeD)
        {
            if (aNodeD.Count < 3)
            {
                return;
            }
            else
            {
                m_DrawBox.LINE_SIZE = 2;
                m_DrawBox.COLOR = Color.Blue;
                for (int i = aNodeD.Count, j = 0; j < i; j++)
                {
                    m_DrawBox.DrawLineByRealPoint(aNodeD[j].x, aNodeD[j].z, aNodeD[(j + 1) % i].x, aNodeD[(j + 1) % i].z);
                }
            }
        }
        private void Draw2DNodeNum(List<uint> aNodeK, List<gdbAdapter.T_NODE_CS> aNodeD, List<uint> aMidK, List<gdbAdapter.T_NODE_CS> aMidD)
        {
            // The check looks only at the corner key count. When it passes, the extra-node labels
            // are drawn even if that list is shorter or empty.
            if (aNodeK.Count < 3)
            {
                return;
            }
            m_DrawBox.COLOR = Color.Black;
            m_DrawBox.FONT = m_NodeNumFont;
            m_DrawBox.DRAW_STRING_ELLIPSE = true;
            for (int i = 0; i < aNodeK.Count; i++)
            {
                if (aNodeK[i] == 0) continue;
                CalcNumPos(aNodeD[i].x, aNodeD[i].z, out m_dTempX, out m_dTempZ);
                m_DrawBox.DrawStringByRealPoint(aNodeK[i], m_dTempX, m_dTempZ);
            }
            for (int j = 0; j < aMidK.Count; j++)
            {
                if (aMidK[j] == 0) continue;
                CalcNumPos(aMidD[j].x, aMidD[j].z, out m_dTempX, out m_dTempZ);
                m_DrawBox.DrawStringByRealPoint(aMidK[j], m_dTempX, m_dTempZ);
            }
        }
        private void Draw2DElemNum()
        {
            DrawElemNumAtCenter(m_ElemK);
        }

        public void DrawAdjacent1DInfo()
        {
            DrawAdjacent1DElem();
            DrawAdjacent1DNodeNum();
        }
        public void DrawAdjacent2DInfo()
        {
            DrawAdjacent2DElem();
            DrawAdjacent2DNodeNum();
        }
        private void DrawAdjacent1DElem()
        {
            Draw1DElem(m_IAR._1D_NODE_DATA);
        }
        private void DrawAdjacent1DNodeNum()
        {
            Draw1DNodeNum(m_IAR._1D_NODE_KEYS, m_IAR._1D_NODE_DATA);
            // The 1D mid key is drawn at the interface centre, not at a node. It uses the colour
            // and font that Draw1DNodeNum set, or whatever an earlier step left if that method
            // returned early.
            if(m_IAR._1D_MID_KEY != 0) m_DrawBox.DrawStringByRealPoint(m_IAR._1D_MID_KEY, m_IAR.CETNERX, m_IAR.CETNERY);
        }
        private void DrawAdjacent2DElem()
        {
            if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                Draw2DElem(m_IAR._2D_NODE1_DATA);
                Draw2DElem(m_IAR._2D_NODE2_DATA);
            }
            else if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {

                // For a 1D-2D interface, each 2D side is drawn only when its interface key is
                // positive.
                if (m_IAR.INTERFACE1_KEY > 0) Draw2DElem(m_IAR._2D_NODE1_DATA);
                if (m_IAR.INTERFACE2_KEY > 0) Draw2DElem(m_IAR._2D_NODE2_DATA);
            }
        }
        private void DrawAdjacent2DNodeNum()
        {
            if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                Draw2DNodeNum(m_IAR._2D_NODE1_KEYS, m_IAR._2D_NODE1_DATA, m_IAR._2D_MID1_KEYS, m_IAR._2D_MID1_DATA);
                Draw2DNodeNum(m_IAR._2D_NODE2_KEYS, m_IAR._2D_NODE2_DATA, m_IAR._2D_MID2_KEYS, m_IAR._2D_MID2_DATA);
            }
            else if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                if (m_IAR.INTERFACE1_KEY > 0) Draw2DNodeNum(m_IAR._2D_NODE1_KEYS, m_IAR._2D_NODE1_DATA, m_IAR._2D_MID1_KEYS, m_IAR._2D_MID1_DATA);
                if (m_IAR.INTERFACE2_KEY > 0) Draw2DNodeNum(m_IAR._2D_NODE2_KEYS, m_IAR._2D_NODE2_DATA, m_IAR._2D_MID2_KEYS, m_IAR._2D_MID2_DATA);
            }
        }

        private void DrawInterfaceNum()
        {
            m_DrawBox.COLOR = Color.Black;
            m_DrawBox.FONT = m_NumFont;
            // Interface numbers use the larger bold font with no ellipse, unlike node labels.
            m_DrawBox.DRAW_STRING_ELLIPSE = false;
            if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                if (m_IAR.INTERFACE_KEY > 0)
                {
                    // Both x and y come from INTERFACE_POINT.
                    m_DrawBox.DrawStringByRealPoint(m_IAR.INTERFACE_KEY, m_IAR.INTERFACE_POINT.X, m_IAR.INTERFACE_POINT.Y);
                }
            }
            else if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                // Each 1D-2D sub-interface number is placed at its own point and is skipped when
                // its key is not positive.
                if (m_IAR.INTERFACE1_KEY > 0) m_DrawBox.DrawStringByRealPoint(m_IAR.INTERFACE1_KEY, m_IAR.INTERFACE1_POINT.X, m_IAR.INTERFACE1_POINT.Y);
                if (m_IAR.INTERFACE2_KEY > 0) m_DrawBox.DrawStringByRealPoint(m_IAR.INTERFACE2_KEY, m_IAR.INTERFACE2_POINT.X, m_IAR.INTERFACE2_POINT.Y);
            }
        }
        /// <summary>
        /// The centre is always the average of m_aNodeD from the last element registration,
        /// whatever key is passed in.
        /// </summary>
        public void DrawElemNumAtCenter(uint ElemK)
        {
            m_DrawBox.COLOR = Color.Black;
            m_DrawBox.FONT = m_NumFont;
            m_DrawBox.DRAW_STRING_ELLIPSE = false;

            double cenx, ceny;
            Calc2DElemCenter(out cenx, out ceny);
            if (ElemK != 0) m_DrawBox.DrawStringByRealPoint(ElemK, cenx, ceny);
        }
        private void DrawLocalAxis()
        {
            DrawLocalAxisLine();
            DrawLocalAxisString();
        }
        private void DrawLocalAxisLine()
        {
            // Axis lines use width 1, after the element outlines were drawn at width 2.
            m_DrawBox.LINE_SIZE = 1;
            if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                DrawLocalAxisLine(m_IAR.INTERFACE_AXIS);
            }
            else if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                // The first side of a 1D-2D interface uses INTERFACE_AXIS, the same array as the
                // 2D-2D case; the second side uses INTERFACE2_AXIS.
                if (m_IAR.INTERFACE1_KEY > 0) DrawLocalAxisLine(m_IAR.INTERFACE_AXIS);
                if (m_IAR.INTERFACE2_KEY > 0) DrawLocalAxisLine(m_IAR.INTERFACE2_AXIS);
            }
        }
        private void DrawLocalAxisLine(DoublePoint[] localAxis)
        {
            m_DrawBox.COLOR = Color.Blue;
            // The Z axis runs from point C to point Z in blue, and the X axis from C to X in red.
            // Each array needs at least three points.
            m_DrawBox.DrawLineByRealPoint(localAxis[C].X, localAxis[C].Y, localAxis[Z].X, localAxis[Z].Y);
            m_DrawBox.COLOR = Color.Red;
            m_DrawBox.DrawLineByRealPoint(localAxis[C].X, localAxis[C].Y, localAxis[X].X, localAxis[X].Y);
        }
        private void DrawLocalAxisString()
        {
            m_DrawBox.FONT = m_AxisFont;
            string strX = "S", strZ = "N";
            if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                // Arguments are passed as (strZ, strX), so the method's strX parameter receives
                // "N" and its strZ parameter receives "S". As a result, "N" is drawn in red at the
                // X-string position and "S" in blue at the Z-string position.
                DrawLocalAxisString(strZ, strX, m_IAR.STRING_X_POS, m_IAR.STRING_Z_POS);
            }
            else if (m_IAR.InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                if (m_IAR.INTERFACE1_KEY > 0) DrawLocalAxisString(strZ, strX, m_IAR.STRING_X_POS, m_IAR.STRING_Z_POS);
                if (m_IAR.INTERFACE2_KEY > 0) DrawLocalAxisString(strZ, strX, m_IAR.STRING_X_POS2, m_IAR.STRING_Z_POS2);
            }
        }
        private void DrawLocalAxisString(string strX, string strZ, DoublePoint stringXPos, DoublePoint stringZPos)
        {
            m_DrawBox.COLOR = Color.Blue;
            m_DrawBox.DrawStringByRealPoint(strZ, stringZPos.X, stringZPos.Y);
            m_DrawBox.COLOR = Color.Red;
            m_DrawBox.DrawStringByRealPoint(strX, stringXPos.X, stringXPos.Y);
        }

        public void ClearBox(Color color)
        {
            m_DrawBox.ClearBox(color);
        }

        /// <summary>
        /// Widens the four bounds by one node's x and z. It is called once per corner node after
        /// ResetInfo.
        /// </summary>
        private void CalcMinMax(gdbAdapter.T_NODE_CS NodeD, ref double xmin, ref double xmax, ref double ymin, ref double ymax)
        {
            xmin = NodeD.x < xmin ? NodeD.x : xmin;
            xmax = NodeD.x > xmax ? NodeD.x : xmax;
            ymin = NodeD.z < ymin ? NodeD.z : ymin;
            ymax = NodeD.z > ymax ? NodeD.z : ymax;
        }
        /// <summary>
        /// Plain average of the corner nodes. Example: (0,0), (2,0), (2,2), (0,2) gives (1,1). With
        /// no stored nodes the division is 0/0, which gives NaN.
        /// </summary>
        private void Calc2DElemCenter(out double cenx, out double ceny)
        {
            double sumX = 0, sumZ = 0;
            foreach (gdbAdapter.T_NODE_CS nodeD in m_aNodeD)
            {
                sumX += nodeD.x;
                sumZ += nodeD.z;
            }
            cenx = sumX / m_aNodeD.Count;
            ceny = sumZ / m_aNodeD.Count;
        }
        /// <summary>
        /// Returns the input unchanged, so every label sits on its node's own position.
        /// </summary>
        private void CalcNumPos(double srcx, double srcy,out double outx,out double outy)
        {
            outx = srcx; outy = srcy;
        }
        private void ResetInfo()
        {
            m_ElemK = 0;
            m_aNodeK.Clear();
            m_aNodeD.Clear();
            m_aMidK.Clear();
            m_aMidD.Clear();

            // MaxValue for minimums and MinValue, the most negative double, for maximums. This
            // guarantees the first CalcMinMax call replaces all four values.
            m_dXMin = double.MaxValue;
            m_dXMax = double.MinValue;
            m_dYMin = double.MaxValue;
            m_dYMax = double.MinValue;
        }
    }
}
