/*
 * Reshapes one interface element and its neighbouring 2D element data for display in the x-z
 * plane. Restruct runs the steps in a fixed order: pick the interface kind, reset defaults, take
 * the bounds of both sides and read the local axis points from the mesh database. It then sizes
 * the gap, pushes each side's corner and mid nodes away from the interface along its normal, and
 * recomputes the bounds around the gap. Last, it zeroes node keys that do not belong to the
 * interface element and places the local axis and its labels. The node objects in the supplied
 * lists are moved in place, and the results are read back through the upper-case properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;


namespace CymeVio
{
    public class InterfaceAdjacentRestructor
    {
        /// <summary>
        /// Added to every position tolerance in IsSamePosition so values equal to the tolerance,
        /// within rounding, still match.
        /// </summary>
        private const double EPSILON = 0.0001;
        /// <summary>
        /// Slots of a local axis array: origin, end of the z arm, and end of the x arm.
        /// </summary>
        private const int C = 0;
        private const int Z = 1;
        private const int X = 2;
        /// <summary>
        /// Positions in an interface element's node key list: SavePositionOfInterface reads 0 and
        /// 2, and SaveIndexOfNodeSameInterfaceNode matches 0 and 1.
        /// </summary>
        private const int Pair1_1 = 0;
        private const int Pair1_2 = 1;
        private const int Pair2_1 = 2;
        private const int Pair2_2 = 3;

        private DBAdapter m_DB;

        private INTERFACE_TYPE m_InterfaceType;

        private T_INTERFACE_ADJACENT_CS m_AdjaD;

        /// <summary>
        /// Gap midpoints set by InsertAreaBetween2D. For BETWEEN1D2D each is the center plus half
        /// of that side's shift; for BETWEEN2D only the first is set, to the interface center.
        /// </summary>
        private DoublePoint m_pInterface1;
        private DoublePoint m_pInterface2;

        /// <summary>
        /// Bounds in the x-z plane; the Y fields hold z values.
        /// </summary>
        private double m_dXMin;
        private double m_dXMax;
        private double m_dYMin;
        private double m_dYMax;

        /// <summary>
        /// Gap size in world units, and the percentage of the larger extent it is taken from.
        /// </summary>
        private double m_dInsertionSize;
        private double m_dInsertionRatio;


        /// <summary>
        /// Margin added on each side of the final bounds, as a percentage of the extents measured
        /// before the shift.
        /// </summary>
        private double m_dXMarginSize;
        private double m_dYMarginSize;
        private double m_dMarginRatio;

        /// <summary>
        /// Indices into the first and second side's node lists of a corner that shares a key with
        /// the interface element; MoveLocalAxis uses that node to tell on which side the axis goes.
        /// </summary>
        private int m_i2DElem1;
        private int m_i2DElem2;

        /// <summary>
        /// Three points each, indexed by C, Z and X.
        /// </summary>
        private DoublePoint[] m_paLocalAxis;
        private DoublePoint[] m_paLocalAxis2;

        private DoublePoint m_pStringX;
        private DoublePoint m_pStringZ;

        private DoublePoint m_pStringX2;
        private DoublePoint m_pStringZ2;

        /// <summary>
        /// Ratio of axis arm length to label distance, so labels sit just beyond the arm tips.
        /// </summary>
        private double m_dAxisStringGap;


        public InterfaceAdjacentRestructor()
        {
            ConnectDB();
        }

        private void ConnectDB()
        {
            m_DB = DBAdapter.GetDocPoint();
        }

        /// <summary>
        /// Returns false when the database is not connected or InterfaceK is 0. SetInterfaceType
        /// must precede ResetInfo, which halves the gap ratio for BETWEEN2D, and the bounds must
        /// exist before CalcRequiredSize scales from them.
        /// </summary>
        public bool Restruct(uint ElemK, T_INTERFACE_ADJACENT_CS AdajD)
        {
            if (!m_DB.isConnectDB()) { return false; }

            m_AdjaD = AdajD;

            if (!IsSelectedInterface()) { return false; }

            SetInterfaceType();
            ResetInfo();

            CalcMinMaxAsAWhole();

            ReadyToMakeLocalAxis();

            CalcRequiredSize();

            InsertAreaBetween2D();
            ReadjustTotalSize();
            KillNotRelatedNode();

            MakeLocalAxis();

            return true;
        }

        private void CalcMinMaxAsAWhole()
        {
            // Bounds cover both sides' corner nodes where they now lie; the mid node lists are not
            // included.
            List<T_NODE_CS> _2DNodeD1 = m_AdjaD.a2DNodeD1;
            int n = _2DNodeD1.Count;
            for (int i = 0; i < n; i++)
            {
                CalcMinMax(_2DNodeD1[i]);
            }

            List<T_NODE_CS> _2DNodeD2 = m_AdjaD.a2DNodeD2;
            int m = _2DNodeD2.Count;
            for (int i = 0; i < m; i++)
            {
                CalcMinMax(_2DNodeD2[i]);
            }
        }

        /// <summary>
        /// Reads the axis origin C and the point Z from the interface element's nodes at key
        /// positions 0 and 2, using their stored database positions rather than the shifted lists.
        /// In BETWEEN1D2D each nonzero InterfaceK1/K2 fills its own axis array and records the
        /// matching 2D corner index. A failed element lookup returns early and leaves the remaining
        /// points unset.
        /// </summary>
        private void ReadyToMakeLocalAxis()
        {
            if (m_InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                T_ELEM_CS Elem3Data = new T_ELEM_CS();
                if (!(m_DB.meshAdapter.GetElem(m_AdjaD.InterfaceK, Elem3Data))) { return; }

                SavePositionOfInterface(Elem3Data.aNodeK, out m_paLocalAxis[0], out m_paLocalAxis[1]);
            }
            else if (m_InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                if (m_AdjaD.InterfaceK1 > 0)
                {
                    T_ELEM_CS Elem3Data = new T_ELEM_CS();
                    if (!(m_DB.meshAdapter.GetElem(m_AdjaD.InterfaceK1, Elem3Data))) { return; }

                    SavePositionOfInterface(Elem3Data.aNodeK, out m_paLocalAxis[0], out m_paLocalAxis[1]);
                    SaveIndexOfNodeSameInterfaceNode(Elem3Data.aNodeK, m_AdjaD.a2DNodeK1, out m_i2DElem1);
                }
                if (m_AdjaD.InterfaceK2 > 0)
                {
                    T_ELEM_CS Elem3Data = new T_ELEM_CS();
                    if (!(m_DB.meshAdapter.GetElem(m_AdjaD.InterfaceK2, Elem3Data))) { return; }

                    SavePositionOfInterface(Elem3Data.aNodeK, out m_paLocalAxis2[0], out m_paLocalAxis2[1]);
                    SaveIndexOfNodeSameInterfaceNode(Elem3Data.aNodeK, m_AdjaD.a2DNodeK2, out m_i2DElem2);
                }
            }
        }

        /// <summary>
        /// Finds the first key in aTargetNodeK equal to interface node 0 or 1 and falls back to 0
        /// when none matches. The index is later applied to the matching data list, so the key and
        /// data lists must run in parallel.
        /// </summary>
        private void SaveIndexOfNodeSameInterfaceNode(List<uint> aInterfaceNodeK, List<uint> aTargetNodeK, out int index)
        {
            int n = aTargetNodeK.Count;
            for (int i = 0; i < n; i++)
            {
                uint TargetNodeK = aTargetNodeK[i];
                if (aInterfaceNodeK[Pair1_1] == TargetNodeK || aInterfaceNodeK[Pair1_2] == TargetNodeK)
                {
                    index = i;
                    return;
                }
            }
            index = 0;
        }

        /// <summary>
        /// Coordinates are taken as (x, z).
        /// </summary>
        private void SavePositionOfInterface(List<uint> aInterfaceNodeK, out DoublePoint cPos, out DoublePoint zPos)
        {
            T_NODE_CS Node1Data = new T_NODE_CS();
            m_DB.meshAdapter.GetNode(aInterfaceNodeK[Pair1_1], Node1Data);
            cPos = new DoublePoint(Node1Data.x, Node1Data.z);

            T_NODE_CS Node2Data = new T_NODE_CS();
            m_DB.meshAdapter.GetNode(aInterfaceNodeK[Pair2_1], Node2Data);
            zPos = new DoublePoint(Node2Data.x, Node2Data.z);
        }


        /// <summary>
        /// Example: extents of 10 in x and 4 in z with a ratio of 30 give a gap of 3 and margins of
        /// 0.5 and 0.2; with the BETWEEN2D ratio of 15 the gap is 1.5.
        /// </summary>
        private void CalcRequiredSize()
        {
            double Xdifference = m_dXMax - m_dXMin;
            double Zdifference = m_dYMax - m_dYMin;

            if (Xdifference > Zdifference)
            {
                m_dInsertionSize = Xdifference * (m_dInsertionRatio / 100);
            }
            else
            {
                m_dInsertionSize = Zdifference * (m_dInsertionRatio / 100);
            }

            m_dXMarginSize = Xdifference * (m_dMarginRatio / 100);
            m_dYMarginSize = Zdifference * (m_dMarginRatio / 100);
        }


        /// <summary>
        /// The normal is taken from the direction from the interface center toward the first 1D
        /// node and is shared by both sides. A side lying on the normal's positive side moves along
        /// it and the other moves against it, opening a gap of twice the insertion size between
        /// them. For BETWEEN2D the first interface point is then overwritten with the center.
        /// </summary>
        private void InsertAreaBetween2D()
        {
            double dirx, dirz;
            double normalx, normalz;
            CalcVector(m_AdjaD.aCLNodeD[0].x, m_AdjaD.aCLNodeD[0].z, m_AdjaD.dCenterX, m_AdjaD.dCenterY, out dirx, out dirz, out normalx, out normalz);

            InsertAreaBetween2D(m_AdjaD.a2DNodeD1, m_AdjaD.a2DMidD1, normalx, normalz, ref m_pInterface1);
            InsertAreaBetween2D(m_AdjaD.a2DNodeD2, m_AdjaD.a2DMidD2, normalx, normalz, ref m_pInterface2);

            if (m_InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                m_pInterface1 = new DoublePoint(m_AdjaD.dCenterX, m_AdjaD.dCenterY);
            }
        }

        private void InsertAreaBetween2D(List<T_NODE_CS> aNodeD, List<T_NODE_CS> aMidD,
            double normalx, double normaly, ref DoublePoint pInterface)
        {
            double cx = 0;
            double cy = 0;
            CalcCenter(aNodeD, out cx, out cy);

            double movex;
            double movey;
            // The shift direction depends on which side of the normal this side's corner centroid
            // lies. An empty list gives a NaN centroid, which fails the test and shifts against
            // the normal.
            bool IsSameDirection_ = IsSameDirection(cx - m_AdjaD.dCenterX, cy - m_AdjaD.dCenterY, normalx, normaly);
            if (IsSameDirection_)
            {
                movex = normalx * m_dInsertionSize;
                movey = normaly * m_dInsertionSize;
            }
            else
            {
                movex = normalx * (-m_dInsertionSize);
                movey = normaly * (-m_dInsertionSize);
            }

            foreach (T_NODE_CS NodeD in aNodeD)
            {
                NodeD.x = NodeD.x + movex;
                NodeD.z = NodeD.z + movey;
            }

            foreach (T_NODE_CS MidD in aMidD)
            {
                MidD.x = MidD.x + movex;
                MidD.z = MidD.z + movey;
            }

            // The interface point is placed halfway between the center and this side's shifted
            // position.
            if (m_InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                pInterface = new DoublePoint(m_AdjaD.dCenterX + movex / 2, m_AdjaD.dCenterY + movey / 2);
            }
        }


        /// <summary>
        /// Bounds are rebuilt from corner nodes that now lie within the gap size, per axis, of some
        /// 1D node, which keeps the view around the gap. A side with fewer than two such nodes
        /// resets to the bounds of all corner nodes, and the second side's fallback also discards
        /// the first side's matches. The margins from CalcRequiredSize are then added.
        /// </summary>
        private void ReadjustTotalSize()
        {
            ResetMinMaxOnly();

            int count = 0;

            List<T_NODE_CS> aNodeD1 = m_AdjaD.a2DNodeD1;
            foreach (T_NODE_CS NodeD in aNodeD1)
            {
                // Example: with the normal (0, -1) and a gap of 3, a node moved from (2, 0) to (2,
                // -3) matches the 1D node at (2, 0), since 3 < 3 + EPSILON.
                if (IsThereSamePosition(NodeD, m_AdjaD.aCLNodeD, m_dInsertionSize))
                {
                    ++count;
                    CalcMinMax(NodeD);
                }
            }
            // Fewer than two matches on a side falls back to the bounds of all shifted corner nodes.
            if (count < 2) { ResetMinMaxOnly(); CalcMinMaxAsAWhole(); }

            count = 0;
            List<T_NODE_CS> aNodeD2 = m_AdjaD.a2DNodeD2;
            foreach (T_NODE_CS NodeD in aNodeD2)
            {
                if (IsThereSamePosition(NodeD, m_AdjaD.aCLNodeD, m_dInsertionSize))
                {
                    ++count;
                    CalcMinMax(NodeD);
                }
            }
            if (count < 2) { ResetMinMaxOnly(); CalcMinMaxAsAWhole(); }

            m_dXMin -= m_dXMarginSize;
            m_dXMax += m_dXMarginSize;
            m_dYMin -= m_dYMarginSize;
            m_dYMax += m_dYMarginSize;
        }

        /// <summary>
        /// In BETWEEN2D the reference node is a fresh object; it does not affect the result because
        /// GetLocalAxisTransform ignores the side test for that type.
        /// </summary>
        private void MakeLocalAxis()
        {
            if (m_InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                MoveLocalAxis(ref m_paLocalAxis, new T_NODE_CS(), out m_pStringX, out m_pStringZ);
            }
            else if (m_InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                if (m_AdjaD.InterfaceK1 > 0)
                {
                    MoveLocalAxis(ref m_paLocalAxis, m_AdjaD.a2DNodeD1[m_i2DElem1], out m_pStringX, out m_pStringZ);
                }
                if (m_AdjaD.InterfaceK2 > 0)
                {
                    MoveLocalAxis(ref m_paLocalAxis2, m_AdjaD.a2DNodeD2[m_i2DElem2], out m_pStringX2, out m_pStringZ2);
                }
            }
        }

        /// <summary>
        /// Rebuilds the axis in place. The arm direction runs from C to Z, the normal is that
        /// direction turned clockwise, and C moves along the normal by an amount that depends on
        /// which side the given 2D node lies. Z and X become the arm tips, and the label points lie
        /// at the longer label distance on the same arms.
        /// </summary>
        private void MoveLocalAxis(ref DoublePoint[] LocalAxis, T_NODE_CS _2DNodeD, out DoublePoint pStringX, out DoublePoint pStringZ)
        {
            double cDirX, cDirZ;
            double normalx, normalz;
            CalcVector(LocalAxis[Z], LocalAxis[C], out cDirX, out cDirZ, out normalx, out normalz);

            bool IsSameDirection_ = IsSameDirection(_2DNodeD.x - LocalAxis[C].X, _2DNodeD.z - LocalAxis[C].Y,
                                                     normalx, normalz);

            double dAxisMove;
            double dAxisSize;
            double dStringPos;
            GetLocalAxisTransform(IsSameDirection_, out dAxisMove, out dAxisSize, out dStringPos);

            LocalAxis[C].X += normalx * dAxisMove;
            LocalAxis[C].Y += normalz * dAxisMove;

            LocalAxis[Z].X = LocalAxis[C].X + cDirX * dAxisSize;
            LocalAxis[Z].Y = LocalAxis[C].Y + cDirZ * dAxisSize;

            LocalAxis[X] = new DoublePoint(LocalAxis[C].X + normalx * dAxisSize, LocalAxis[C].Y + normalz * dAxisSize);

            pStringX = new DoublePoint(LocalAxis[C].X + normalx * dStringPos, LocalAxis[C].Y + normalz * dStringPos);
            pStringZ = new DoublePoint(LocalAxis[C].X + cDirX * dStringPos, LocalAxis[C].Y + cDirZ * dStringPos);
        }

        /// <summary>
        /// Example with a gap of 3: BETWEEN2D moves C by -1.5, with arms of 1.92 and labels at 2.4.
        /// BETWEEN1D2D moves C by 0.75 toward a node on the normal side or by -2.25 otherwise, with
        /// arms of 0.96 and labels at 1.2.
        /// </summary>
        private void GetLocalAxisTransform(bool bSameDirection, out double dAxisMove, out double dAxisSize, out double dStringPos)
        {
            if (m_InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                dAxisMove = -m_dInsertionSize / 2;
                dAxisSize = m_dInsertionSize * 0.8 * m_dAxisStringGap;
                dStringPos = m_dInsertionSize * 0.8;
            }
            else
            {
                if (bSameDirection)
                {
                    dAxisMove = m_dInsertionSize * 0.25;
                    dAxisSize = m_dInsertionSize * 0.4 * m_dAxisStringGap;
                    dStringPos = m_dInsertionSize * 0.4;
                }
                else
                {
                    dAxisMove = -m_dInsertionSize * 0.75;
                    dAxisSize = m_dInsertionSize * 0.4 * m_dAxisStringGap;
                    dStringPos = m_dInsertionSize * 0.4;
                }
            }
        }

        /// <summary>
        /// Collects the node and info keys of the interface element or elements into one set and
        /// zeroes every 2D corner and mid key outside it. Keys are zeroed rather than removed so
        /// each key list stays aligned with its data list.
        /// </summary>
        private void KillNotRelatedNode()
        {
            HashSet<uint> sRelatedNodeK = new HashSet<uint>();
            if (m_InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                MakeRelatedNodeSet(ref sRelatedNodeK, m_AdjaD.InterfaceK);
                SetZeroNotRelatedNode(sRelatedNodeK);
            }
            else if (m_InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                if (m_AdjaD.InterfaceK1 > 0)
                {
                    MakeRelatedNodeSet(ref sRelatedNodeK, m_AdjaD.InterfaceK1);
                }
                if (m_AdjaD.InterfaceK2 > 0)
                {
                    MakeRelatedNodeSet(ref sRelatedNodeK, m_AdjaD.InterfaceK2);
                }

                SetZeroNotRelatedNode(sRelatedNodeK);
            }
        }

        private void MakeRelatedNodeSet(ref HashSet<uint> sRelatedNodeK, uint InterfaceK)
        {
            T_ELEM_CS Elem3Data = new T_ELEM_CS();
            // If the element cannot be read nothing is added, so keys that only this element would
            // have kept are zeroed.
            if (!(m_DB.meshAdapter.GetElem(InterfaceK, Elem3Data))) { return; }

            List<uint> aRelatedNodeK = Elem3Data.aNodeK;
            foreach (uint RelatedNodeK in aRelatedNodeK)
            {
                sRelatedNodeK.Add(RelatedNodeK);
            }

            List<uint> aInfoK = Elem3Data.aInfoK;
            foreach (uint RelatedNodeK in aInfoK)
            {
                sRelatedNodeK.Add(RelatedNodeK);
            }
        }

        /// <summary>
        /// For BETWEEN1D2D only the sides with a nonzero interface key are filtered.
        /// </summary>
        private void SetZeroNotRelatedNode(HashSet<uint> sRelatedNodeK)
        {
            if (m_InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                SetZeroNotRelatedNode(sRelatedNodeK, ref m_AdjaD.a2DNodeK1);
                SetZeroNotRelatedNode(sRelatedNodeK, ref m_AdjaD.a2DMidK1);
                SetZeroNotRelatedNode(sRelatedNodeK, ref m_AdjaD.a2DNodeK2);
                SetZeroNotRelatedNode(sRelatedNodeK, ref m_AdjaD.a2DMidK2);
            }
            else if (m_InterfaceType == INTERFACE_TYPE.BETWEEN1D2D)
            {
                if (m_AdjaD.InterfaceK1 > 0)
                {
                    SetZeroNotRelatedNode(sRelatedNodeK, ref m_AdjaD.a2DNodeK1);
                    SetZeroNotRelatedNode(sRelatedNodeK, ref m_AdjaD.a2DMidK1);
                }
                if (m_AdjaD.InterfaceK2 > 0)
                {
                    SetZeroNotRelatedNode(sRelatedNodeK, ref m_AdjaD.a2DNodeK2);
                    SetZeroNotRelatedNode(sRelatedNodeK, ref m_AdjaD.a2DMidK2);
                }
            }
        }

        private void SetZeroNotRelatedNode(HashSet<uint> sRelatedNodeK, ref List<uint> aNodeK)
        {
            int n = aNodeK.Count;
            for (int i = 0; i < n; ++i)
            {
                if (!sRelatedNodeK.Contains(aNodeK[i]))
                {
                    aNodeK[i] = 0;
                }
            }
        }

        private bool IsSelectedInterface()
        {
            if (m_AdjaD.InterfaceK == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when any node in the list lies within tol of the target on each axis separately, a
        /// square test rather than a distance.
        /// </summary>
        private bool IsThereSamePosition(T_NODE_CS TargetNodeD, List<T_NODE_CS> aSearchNodeD, double tol)
        {
            int n = aSearchNodeD.Count;

            for (int i = 0; i < n; ++i)
            {
                if (IsSamePosition(TargetNodeD, aSearchNodeD[i], tol))
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsSamePosition(T_NODE_CS NodeD1, T_NODE_CS NodeD2, double tol)
        {
            if (Math.Abs(NodeD1.x - NodeD2.x) < tol + EPSILON && Math.Abs(NodeD1.z - NodeD2.z) < tol + EPSILON)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Widens the bounds to include the node's x and z; this is meaningful only after
        /// ResetMinMaxOnly or ResetInfo has set the sentinels.
        /// </summary>
        private void CalcMinMax(T_NODE_CS NodeD)
        {
            m_dXMin = NodeD.x < m_dXMin ? NodeD.x : m_dXMin;
            m_dXMax = NodeD.x > m_dXMax ? NodeD.x : m_dXMax;
            m_dYMin = NodeD.z < m_dYMin ? NodeD.z : m_dYMin;
            m_dYMax = NodeD.z > m_dYMax ? NodeD.z : m_dYMax;
        }

        /// <summary>
        /// Averages the x and z of the nodes; an empty list yields NaN.
        /// </summary>
        private void CalcCenter(List<T_NODE_CS> aNodeD, out double x, out double y)
        {
            double cx = 0;
            double cy = 0;
            int n = aNodeD.Count;

            for (int i = 0; i < n; i++)
            {
                cx += aNodeD[i].x;
                cy += aNodeD[i].z;
            }

            x = cx / n;
            y = cy / n;
        }

        private double InnerProduct(double x1, double y1, double x2, double y2)
        {
            return x1 * x2 + y1 * y2;
        }

        private double InnerProduct(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            return x1 * x2 + y1 * y2 + z1 * z2;
        }

        /// <summary>
        /// Returns the x and y parts of the 3D cross product and drops z. With a (dx, dy, 0)
        /// direction and (0, 0, 1) it gives (dy, -dx).
        /// </summary>
        private void OuterProduct(double x1, double y1, double z1, double x2, double y2, double z2,
                                  out double x3, out double y3)
        {
            x3 = y1 * z2 - y2 * z1;
            y3 = -(x1 * z2 - x2 * z1);
        }

        private void OuterProduct(double x1, double y1, double z1, double x2, double y2, double z2,
                                  out double x3, out double y3, out double z3)
        {
            x3 = y1 * z2 - y2 * z1;
            y3 = -(x1 * z2 - x2 * z1);
            z3 = x1 * y2 - x2 * y1;
        }

        /// <summary>
        /// A zero-length vector divides zero by zero and yields NaN components.
        /// </summary>
        public void Normalize(ref double x, ref double y)
        {
            double newNormal = Math.Sqrt(x * x + y * y);

            x = x / newNormal;
            y = y / newNormal;
        }

        private void Normalize(ref double x, ref double y, ref double z)
        {
            double newNormal = Math.Sqrt(x * x + y * y + z * z);

            x = x / newNormal;
            y = y / newNormal;
            z = z / newNormal;
        }

        private void CalcVector(DoublePoint p1, DoublePoint p2, out double direcx, out double direcy, out double normalx, out double normalz)
        {
            CalcVector(p1.X, p1.Y, p2.X, p2.Y, out direcx, out direcy, out normalx, out normalz);
        }

        /// <summary>
        /// The direction runs from the second point to the first. Example: (5, 0) and (0, 0) give
        /// direction (1, 0) and normal (0, -1).
        /// </summary>
        private void CalcVector(double x1, double y1, double x2, double y2, out double direcx, out double direcy, out double normalx, out double normalz)
        {
            direcx = x1 - x2;
            direcy = y1 - y2;
            Normalize(ref direcx, ref direcy);

            OuterProduct(direcx, direcy, 0, 0, 0, 1, out normalx, out normalz); //법선벡터
            Normalize(ref normalx, ref normalz);
        }

        /// <summary>
        /// Only the sign of the dot product matters, so normalising the first vector does not
        /// change the result; a zero first vector gives NaN and returns false.
        /// </summary>
        private bool IsSameDirection(double _1DirecX, double _1DirecY,
                                     double _2DirecX, double _2DirecY)
        {
            Normalize(ref _1DirecX, ref _1DirecY);

            double dot = InnerProduct(_1DirecX, _1DirecY, _2DirecX, _2DirecY);

            if (dot > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both side interface keys being 0 means a single interface between two 2D sides; any
        /// nonzero one selects BETWEEN1D2D.
        /// </summary>
        private void SetInterfaceType()
        {
            if (m_AdjaD.InterfaceK1 == 0 && m_AdjaD.InterfaceK2 == 0)
            {
                m_InterfaceType = INTERFACE_TYPE.BETWEEN2D;
            }
            else
            {
                m_InterfaceType = INTERFACE_TYPE.BETWEEN1D2D;
            }
        }

        /// <summary>
        /// Restores the defaults before each run: a 30 percent gap ratio, halved to 15 for
        /// BETWEEN2D, 5 percent margins, fresh axis arrays and a 0.8 arm-to-label ratio. The bounds
        /// start at opposite extremes so the first CalcMinMax call replaces them.
        /// </summary>
        public void ResetInfo()
        {
            m_dXMin = Double.MaxValue;
            m_dXMax = Double.MinValue;
            m_dYMin = Double.MaxValue;
            m_dYMax = Double.MinValue;

            m_dInsertionSize = 0;
            m_dInsertionRatio = 30;
            if (m_InterfaceType == INTERFACE_TYPE.BETWEEN2D)
            {
                m_dInsertionRatio = m_dInsertionRatio / 2.0;
            }

            m_dXMarginSize = 0;
            m_dYMarginSize = 0;
            m_dMarginRatio = 5;

            m_i2DElem1 = 0;
            m_i2DElem2 = 0;

            m_paLocalAxis = new DoublePoint[3];
            m_paLocalAxis2 = new DoublePoint[3];

            m_dAxisStringGap = 0.8;
        }

        /// <summary>
        /// Until a node is added, the minimums stay above the maximums.
        /// </summary>
        public void ResetMinMaxOnly()
        {
            m_dXMin = Double.MaxValue;
            m_dXMax = Double.MinValue;
            m_dYMin = Double.MaxValue;
            m_dYMax = Double.MinValue;
        }

        /// <summary>
        /// The Y bounds hold z values.
        /// </summary>
        public double XMIN { get { return m_dXMin; } }
        public double XMAX { get { return m_dXMax; } }
        public double YMIN { get { return m_dYMin; } }
        public double YMAX { get { return m_dYMax; } }

        public double CETNERX { get { return m_AdjaD.dCenterX; } }
        public double CETNERY { get { return m_AdjaD.dCenterY; } }

        public INTERFACE_TYPE InterfaceType { get { return m_InterfaceType; } }


        public List<uint> _1D_NODE_KEYS { get { return m_AdjaD.a1DNodeK; } }
        public List<T_NODE_CS> _1D_NODE_DATA { get { return m_AdjaD.aCLNodeD; } }

        public uint _1D_MID_KEY { get { return m_AdjaD._1DMidK; } }
        

        public List<uint> _2D_NODE1_KEYS { get { return m_AdjaD.a2DNodeK1; } }
        public List<T_NODE_CS> _2D_NODE1_DATA { get { return m_AdjaD.a2DNodeD1; } }

        public List<uint> _2D_MID1_KEYS { get { return m_AdjaD.a2DMidK1; } }
        public List<T_NODE_CS> _2D_MID1_DATA { get { return m_AdjaD.a2DMidD1; } }


        public List<uint> _2D_NODE2_KEYS { get { return m_AdjaD.a2DNodeK2; } }
        public List<T_NODE_CS> _2D_NODE2_DATA { get { return m_AdjaD.a2DNodeD2; } }

        public List<uint> _2D_MID2_KEYS { get { return m_AdjaD.a2DMidK2; } }
        public List<T_NODE_CS> _2D_MID2_DATA { get { return m_AdjaD.a2DMidD2; } }

        public uint INTERFACE_KEY { get { return m_AdjaD.InterfaceK; } }
        /// <summary>
        /// Builds a new point on each read; unlike INTERFACE1_POINT it is never shifted.
        /// </summary>
        public DoublePoint INTERFACE_POINT
        {
            get { return new DoublePoint(m_AdjaD.dCenterX, m_AdjaD.dCenterY); }
        }

        public uint INTERFACE1_KEY { get { return m_AdjaD.InterfaceK1; } }
        public uint INTERFACE2_KEY { get { return m_AdjaD.InterfaceK2; } }

        public DoublePoint INTERFACE1_POINT { get { return m_pInterface1; } }
        public DoublePoint INTERFACE2_POINT { get { return m_pInterface2; } }


        /// <summary>
        /// Entries are indexed by C, Z and X; the second array is filled only when InterfaceK2 is
        /// nonzero in BETWEEN1D2D.
        /// </summary>
        public DoublePoint[] INTERFACE_AXIS { get { return m_paLocalAxis; } }
        public DoublePoint[] INTERFACE2_AXIS { get { return m_paLocalAxis2; } }


        public DoublePoint STRING_X_POS { get { return m_pStringX; } }
        public DoublePoint STRING_Z_POS { get { return m_pStringZ; } }

        public DoublePoint STRING_X_POS2 { get { return m_pStringX2; } }
        public DoublePoint STRING_Z_POS2 { get { return m_pStringZ2; } }
    }
}
