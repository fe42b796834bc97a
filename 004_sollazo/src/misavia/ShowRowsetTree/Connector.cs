/*
 * Draws and hit-tests the line between a parent item control and a child item control on a
 * DisplayPanel. ConnectionPoints recomputes the path from the two controls' current bounds each
 * time the line is drawn, erased or hit-tested, so moving either control moves the line without
 * any stored geometry. The panel's paint calls DrawConnector, and its mouse hit-testing calls
 * IsPointOnConnector. Setting Selected repaints the line at once, with a thicker pen when
 * selected. Every connector shares the static pens and tooltip label texts; Init must run before
 * ToolTipText for the labels to contain text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using DalteRia.Toolkit.Window;

namespace misavia.ShowRowsetTree
{
        public class Connector : DisplayPanel.IConnector
        {
                private string m_strName;

                /// <summary>
                /// Pens are created only by the first connector constructed, because afterwards
                /// m_penType0 is already set. The eraser pen therefore keeps the BackColor of the
                /// panel passed to that first constructor, and a later BackColor change is not
                /// picked up.
                /// </summary>
                public Connector(DisplayPanel dispPanelFather, string strName)
                {
                        m_strName = strName;
                        m_dispPanelFather = dispPanelFather;
                        if (m_penType0 == null)
                        {
                                // Join-type pens draw with a 50 percent black and white hatch, so
                                // join links look dotted. Both selected variants are 3 pixels
                                // wide.
                                m_penTypeOther = new Pen(new HatchBrush(HatchStyle.Percent50, Color.White, Color.Black));
                                m_penTypeOtherSelected = new Pen(new HatchBrush(HatchStyle.Percent50, Color.White, Color.Black), 3);
                                m_penType0 = Pens.Black;
                                m_penType0Selected = new Pen(Color.Black, 3);
                                // The eraser is 3 pixels wide so that, drawn in the background
                                // color, it covers even a selected line.
                                m_penLineEraser = new Pen(dispPanelFather.BackColor, 3);
                        }
                }
                static string m_strType;
                static string m_strZeroN;
                static string m_strZeroOne;
                static string m_strFatherChild;
                /// <summary>
                /// Loads the localized labels used by ToolTipText. Until it is called these fields
                /// are null, and concatenating null in C# adds nothing, so the tooltip lines appear
                /// without their labels.
                /// </summary>
                static internal void Init(ControlTextTranslator translator)
                {
                        m_strType = translator.GetItemText("Type", "Text");
                        m_strZeroN = translator.GetItemText("ZeroN", "Text");
                        m_strZeroOne = translator.GetItemText("ZeroOne", "Text");
                        m_strFatherChild = translator.GetItemText("FatherChild", "Text");
                }
                public string Name
                {
                        get
                        {
                                return m_strName;
                        }
                }

                private DisplayPanel.IItem m_itemFirst;
                public DisplayPanel.IItem FirstItem
                {
                        get
                        {
                                return m_itemFirst;
                        }
                        set
                        {
                                m_itemFirst = value;
                        }
                }

                private DisplayPanel.IItem m_itemSecond;

                public DisplayPanel.IItem SecondItem
                {
                        get
                        {
                                return m_itemSecond;
                        }
                        set
                        {
                                m_itemSecond = value;
                        }
                }

                /// <summary>
                /// Builds the polyline from the bottom centre of the upper control to the top
                /// centre of the lower one, whichever item that is. Both items must be Controls, or
                /// the as casts yield null and reading Top throws. Example: upper Left 10, Width
                /// 100, Bottom 50 gives start (60,50); lower Left 200, Width 80, Top 100 gives end
                /// (240,100). The X values differ, so hooks at mid height 75 are added, giving
                /// (60,50), (60,75), (240,75), (240,100).
                /// </summary>
                private List<Point> ConnectionPoints()
                {
                        List<Point> arrPoints = new List<Point>(4);
                        Control controlFirst = m_itemFirst as Control;
                        Control controlSecond = m_itemSecond as Control;

                        if (controlFirst.Top > controlSecond.Top)
                        {
                                Control tmp = controlFirst;
                                controlFirst = controlSecond;
                                controlSecond = tmp;
                        }

                        Point ptStart = new Point(controlFirst.Left + controlFirst.Width / 2, controlFirst.Bottom);
                        Point ptEnd = new Point(controlSecond.Left + controlSecond.Width / 2, controlSecond.Top);

                        // Centres within 1 pixel of each other are snapped together, so a nearly
                        // straight link is drawn as one vertical segment instead of a tiny elbow.
                        if (Math.Abs(ptStart.X - ptEnd.X) < 2)
                        {
                                ptEnd.X = ptStart.X;
                        }
                        Point ptFirstHook = new Point();
                        Point ptSecondHook = new Point();

                        arrPoints.Add(ptStart);
                        // With distinct X values the two hooks form an orthogonal elbow, so every
                        // segment is vertical or horizontal, which IsPointInLine relies on.
                        if (ptStart.X != ptEnd.X)
                        {
                                ptFirstHook.X = ptStart.X;
                                ptSecondHook.X = ptEnd.X;

                                ptFirstHook.Y = (ptStart.Y + ptEnd.Y) / 2;
                                ptSecondHook.Y = ptFirstHook.Y;
                                arrPoints.Add(ptFirstHook);
                                arrPoints.Add(ptSecondHook);
                        }
                        arrPoints.Add(ptEnd);

                        return arrPoints;
                }

                /// <summary>
                /// Runs whenever Selected is assigned. It paints over the current path with the 3
                /// pixel background pen, removing a thick selected line, then draws the line again
                /// with the pen for the new state, outside any Paint event.
                /// </summary>
                private void RedrawConnector()
                {
                        // Erase the connector using the original parent panel background color
                        Graphics g = m_dispPanelFather.CreateGraphics();
                        if (m_itemFirst != null && m_itemSecond != null)
                        {
                                List<Point> arrPoints = ConnectionPoints();

                                // Then for each point
                                bool bFirst = true;
                                Point pointPrevious = new Point();
                                foreach (Point pointCrt in arrPoints)
                                {
                                        if (bFirst)
                                        {
                                                pointPrevious = pointCrt;
                                                bFirst = false;
                                        }
                                        else
                                        {
                                                g.DrawLine(m_penLineEraser, pointCrt, pointPrevious);
                                                pointPrevious = pointCrt;
                                        }
                                }
                        }
                        // Called even when an item is missing; DrawConnector then draws nothing.
                        DrawConnector(new PaintEventArgs(g, m_dispPanelFather.ClientRectangle));
                        g.Dispose();
                }

                /// <summary>
                /// Picks the pen from the selection state and from whether the second (child) item
                /// has the Join flag, then draws one line for each consecutive pair of points.
                /// </summary>
                public void DrawConnector(PaintEventArgs e)
                {
                        // Find the connection points, they are the left top and right points of the two items
                        if (m_itemFirst != null && m_itemSecond != null)
                        {
                                Pen pen;
                                if (m_bSelected)
                                {
                                        pen = ((m_itemSecond.Type & DisplayPanel.ItemTypeE.Join) == 0) ?
                                                                m_penType0Selected : m_penTypeOtherSelected;
                                }
                                else
                                {
                                        pen = ((m_itemSecond.Type & DisplayPanel.ItemTypeE.Join) == 0) ?
                                                                m_penType0 : m_penTypeOther;
                                }
                                List<Point> arrPoints = ConnectionPoints();
                                // Then for each point
                                Point ptStart, ptEnd;
                                bool bFirst = true;
                                ptStart = new Point();
                                foreach (Point point in arrPoints)
                                {
                                        if (bFirst)
                                        {
                                                ptStart = point;
                                                bFirst = false;
                                        }
                                        else
                                        {
                                                ptEnd = ptStart;
                                                ptStart = point;
                                                e.Graphics.DrawLine(pen, ptStart, ptEnd);
                                        }
                                }
                        }
                }

                /// <summary>
                /// Tests whether pt lies on an axis-aligned segment: equal X values mean vertical,
                /// and anything else is treated as horizontal at ptStart.Y. The perpendicular
                /// distance must be strictly below iTolerance, while the segment ends are
                /// inclusive. With tolerance 5, a point 4 pixels beside a segment hits and one 5
                /// pixels away misses.
                /// </summary>
                private bool IsPointInLine(Point pt, Point ptStart, Point ptEnd, int iTolerance)
                {
                        bool bRet = false;
                        int iMinX, iMaxX;
                        int iMinY, iMaxY;
                        if (ptStart.X == ptEnd.X)
                        {
                                if (Math.Abs(ptStart.X - pt.X) < iTolerance)
                                {
                                        iMinY = Math.Min(ptStart.Y, ptEnd.Y);
                                        iMaxY = Math.Max(ptStart.Y, ptEnd.Y);
                                        if (pt.Y >= iMinY && pt.Y <= iMaxY)
                                        {
                                                bRet = true;
                                        }
                                }
                        }
                        else
                        {
                                if (Math.Abs(ptStart.Y - pt.Y) < iTolerance)
                                {
                                        iMinX = Math.Min(ptStart.X, ptEnd.X);
                                        iMaxX = Math.Max(ptStart.X, ptEnd.X);
                                        if (pt.X >= iMinX && pt.X <= iMaxX)
                                        {
                                                bRet = true;
                                        }
                                }
                        }
                        return bRet;
                }

                /// <summary>
                /// iDistance receives the Manhattan length of the whole path, summed over every
                /// segment whether or not pt hits it. It therefore ranks connectors by length, not
                /// by distance to pt, and FindConnectorAtPoint uses it to prefer the shortest hit
                /// connector. For the four points traced in ConnectionPoints it is 25 + 180 + 25 =
                /// 230.
                /// </summary>
                public bool IsPointOnConnector(Point pt, out int iDistance)
                {
                        bool bRet = false;
                        iDistance = 0;
                        if (m_itemFirst != null && m_itemSecond != null)
                        {
                                List<Point> arrPoints = ConnectionPoints();
                                // Then for each point
                                Point ptStart, ptEnd;
                                bool bFirst = true;
                                ptStart = new Point();
                                foreach (Point point in arrPoints)
                                {
                                        if (bFirst)
                                        {
                                                ptStart = point;
                                                bFirst = false;
                                        }
                                        else
                                        {
                                                ptEnd = ptStart;
                                                ptStart = point;
                                                iDistance += Math.Abs(ptEnd.Y - ptStart.Y) + Math.Abs(ptEnd.X - ptStart.X);
                                                // The 5 pixel tolerance lets clicks near a 1 pixel
                                                // line still hit it.
                                                if (IsPointInLine(pt, ptStart, ptEnd, 5))
                                                {
                                                        bRet = true;
                                                }
                                        }
                                }
                        }
                        return bRet;
                }

                /// <summary>
                /// Builds the name, then a line with the type label followed by either the
                /// father/child text (child without the Join flag) or the join type of the child
                /// table. A cardinality line is added only when Cardinality is known. SecondItem
                /// must be set, since its Type is read.
                /// </summary>
                public string ToolTipText
                {
                        get
                        {
                                string strToolTipText;
                                CardinalityE card = Cardinality;
                                strToolTipText = m_strName;
                                strToolTipText += "\n" + m_strType + " ";
                                strToolTipText += ((m_itemSecond.Type & DisplayPanel.ItemTypeE.Join) == 0) ?
                                                        m_strFatherChild :
                                                        PanelItemTable.GetJoinType(m_itemSecond as PanelItemTable);
                                if (card == CardinalityE.ZeroToMany)
                                {
                                        strToolTipText += "\n" + m_strZeroN;
                                }
                                else if (card == CardinalityE.ZeroToOne)
                                {
                                        strToolTipText += "\n" + m_strZeroOne;
                                }
                                return strToolTipText;
                        }
                }
                public enum CardinalityE : int
                {
                        ZeroToMany,
                        ZeroToOne,
                        Unkown
                }

                /// <summary>
                /// Cardinality is known only when both ends are rowset tree definition nodes: a
                /// child with an empty primary key array gives ZeroToOne, and any key columns give
                /// ZeroToMany. Any other pair, or a missing item, yields Unkown, and ToolTipText
                /// then adds no cardinality line.
                /// </summary>
                public CardinalityE Cardinality
                {
                        get
                        {
                                CardinalityE card = CardinalityE.Unkown;
                                if (FirstItem != null && SecondItem != null)
                                {
                                        if (FirstItem is PanelItemRowsetTreeDefNode && SecondItem is PanelItemRowsetTreeDefNode)
                                        {
                                                string[] arrPrimaryKey;
                                                PanelItemRowsetTreeDefNode parent = FirstItem as PanelItemRowsetTreeDefNode;
                                                PanelItemRowsetTreeDefNode child = SecondItem as PanelItemRowsetTreeDefNode;
                                                arrPrimaryKey = child.GetPrimaryKey();
                                                if (arrPrimaryKey.Length == 0)
                                                {
                                                        card = CardinalityE.ZeroToOne;
                                                }
                                                else
                                                {
                                                        card = CardinalityE.ZeroToMany;
                                                }
                                        }
                                        else
                                        {
                                                ///as I did not compute a virtual primary key, I have to do it if I want to match a join query or a subquery with its parent
                                        }
                                }
                                return card;
                        }
                }

                private bool m_bSelected;
                public bool Selected
                {
                        get
                        {
                                return m_bSelected;
                        }
                        // Each assignment repaints immediately, even when the value is unchanged.
                        set
                        {
                                m_bSelected = value;
                                RedrawConnector();
                        }
                }
                /// <summary>
                /// Static pens shared by all connectors, created once by the first constructor.
                /// </summary>
                static Pen m_penType0 = null;
                static Pen m_penType0Selected = null;
                static Pen m_penTypeOther = null;
                static Pen m_penTypeOtherSelected = null;
                static Pen m_penLineEraser = null;
                DisplayPanel m_dispPanelFather;
        }
}
