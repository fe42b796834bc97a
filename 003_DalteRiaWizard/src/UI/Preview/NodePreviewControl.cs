/*
 * Paints a schematic preview of how a node and its nested child nodes will be laid out on a form.
 * OnPaint asks NodeGraphicInfo for the node to draw, splits the control height into equal rows
 * using the count returned with it, and starts a recursion. DrawNode draws a node's frame and
 * optional tab strip. DrawNodeContent places each child in its own row and calls back into
 * DrawNode, then draws popup buttons and a grid, form or list widget in the space left. All
 * drawing goes through the shared m_graphics, m_pen and m_solidBrush, and each method writes its
 * layout results back into the NodeGraphicInfo it receives, so later steps read bounds already
 * shrunk by earlier ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Wizard.Generator.Info;
using System.Drawing.Drawing2D;

namespace DalteRia.Wizard.UI.Preview
{
    /// <summary>
    /// Panel whose whole picture is rebuilt on every paint from m_selectedInfoNode; the node is set
    /// through the constructor or through Refresh(InfoNodeThick).
    /// </summary>
    public class NodePreviewControl : Panel
    {

        //Colors for the Pens
        private Color m_penColor = Color.Black;
        /// <summary>
        /// Light colour used to fill unselected tabs, label bars, header cells and buttons, and as
        /// the outline colour of the empty placeholder.
        /// </summary>
        private Color m_penSecondaryColor = Color.LightGray;

        //Pens and Brushes
        private Pen m_pen;
        /// <summary>
        /// Created once in the constructor with the secondary colour and reused for every fill
        /// until Dispose releases it.
        /// </summary>
        private SolidBrush m_solidBrush;

        //Graphics object
        private Graphics m_graphics;

        /// <summary>
        /// Node currently previewed; while it is null OnPaint draws the crossed placeholder
        /// instead.
        /// </summary>
        private InfoNodeThick m_selectedInfoNode;

        public NodePreviewControl()
        {
            // Double buffering avoids flicker because every paint redraws the whole tree of
            // shapes, and ResizeRedraw is needed because row heights are derived from the
            // control's current size.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.BackColor = Color.White;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowOnly;

            //Create Pens and Brushes
            m_pen = new Pen(m_penColor, 1);
            m_solidBrush = new SolidBrush(m_penSecondaryColor);
        }

        /// <summary>
        /// Preselects the node to draw; the chained constructor still sets up the panel and creates
        /// the pen and brush first.
        /// </summary>
        public NodePreviewControl(InfoNodeThick infoNode)
            : this()
        {
            m_selectedInfoNode = infoNode;
        }

        #region Drawing Methods

        /// <summary>
        /// When disposing, releases the pen, the stored Graphics reference and the brush, nulling
        /// each field so a repeated call skips them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                //Disposing of the pen
                if (m_pen != null)
                {
                    m_pen.Dispose();
                    m_pen = null;
                }

                if (m_graphics != null)
                {
                    m_graphics.Dispose();
                    m_graphics = null;
                }

                //Disposing of the solid brush
                if (m_solidBrush != null)
                {
                    m_solidBrush.Dispose();
                    m_solidBrush = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws tab number iPosition of a strip starting at fRectangleLeft, each tab TabWidth
        /// wide; position 2, for example, starts at fRectangleLeft + 2 * TabWidth. The selected tab
        /// is an open outline without a bottom edge, so it joins the frame below once DrawNode
        /// erases that part of the frame's top line.
        /// </summary>
        private void DrawTabButton(int iPosition, bool bSelected, float fRectangleLeft, float fRectangleTop)
        {
            if (bSelected)
            {
                using (GraphicsPath gp = new GraphicsPath())
                {
                    gp.StartFigure();
                    gp.AddLine(fRectangleLeft + iPosition * NodeGraphicInfo.TabWidth,
                               fRectangleTop + NodeGraphicInfo.TabHeight,
                               fRectangleLeft + iPosition * NodeGraphicInfo.TabWidth,
                               fRectangleTop);
                    gp.AddLine(fRectangleLeft + iPosition * NodeGraphicInfo.TabWidth,
                               fRectangleTop,
                               fRectangleLeft + NodeGraphicInfo.TabWidth + iPosition * NodeGraphicInfo.TabWidth,
                               fRectangleTop);
                    gp.AddLine(fRectangleLeft + iPosition * NodeGraphicInfo.TabWidth + NodeGraphicInfo.TabWidth,
                               fRectangleTop,
                               fRectangleLeft + iPosition * NodeGraphicInfo.TabWidth + NodeGraphicInfo.TabWidth,
                               fRectangleTop + NodeGraphicInfo.TabHeight);
                    // DrawPath runs before CloseFigure, so the path is stroked as three open sides
                    // and the bottom edge is never drawn.
                    m_graphics.DrawPath(m_pen, gp);
                    gp.CloseFigure();
                }
            }
            else
            {
                // Unselected tabs get the light fill first and the outline afterwards, so the fill
                // does not cover the outline.
                m_graphics.FillRectangle(m_solidBrush,
                                               fRectangleLeft + iPosition * NodeGraphicInfo.TabWidth,
                                               fRectangleTop,
                                               NodeGraphicInfo.TabWidth,
                                               NodeGraphicInfo.TabHeight);
                m_graphics.DrawRectangle(m_pen,
                                               fRectangleLeft + iPosition * NodeGraphicInfo.TabWidth,
                                               fRectangleTop,
                                               NodeGraphicInfo.TabWidth,
                                               NodeGraphicInfo.TabHeight);
            }
        }

        /// <summary>
        /// Runs after DrawNode has stored the padded frame in nodeGraphicInfo. Children each get
        /// one row of NodeHeight below the parent's own row, popup buttons go along the bottom, and
        /// the remaining height goes to the widget picked by Representation; any other
        /// representation leaves the area empty.
        /// </summary>
        private void DrawNodeContent(NodeGraphicInfo nodeGraphicInfo)
        {
            // Row counter for the children; row 0 is the parent's own row. DrawNode adds each
            // child's descendant count to it by reference, so if the first child has two
            // descendants it gets Order 1 and the second child gets Order 4, below rows 1 to 3.
            int iNodeOrder = 1;

            float fYNextNode = nodeGraphicInfo.Top;
            float fActualChildHeight = nodeGraphicInfo.Height;

            if (nodeGraphicInfo.Children.Count > 0)
            {
                // A node with children keeps a single row for its own widget, since its children
                // fill the rows below.
                nodeGraphicInfo.Height = NodeGraphicInfo.NodeHeight;
                fActualChildHeight = NodeGraphicInfo.NodeHeight;
                // do separate conditon to handle node with children and tab
                if (nodeGraphicInfo.ParentTab != null)
                {
                    // DrawNode already moved this node's top down by TabHeight for the tab strip;
                    // moving the child origin back up measures child rows from the frame's top,
                    // and the parent's own row loses the tab space.
                    fYNextNode -= NodeGraphicInfo.TabHeight;
                    nodeGraphicInfo.Height -= NodeGraphicInfo.TabHeight;
                }

            }
            foreach (NodeGraphicInfo tempNode in nodeGraphicInfo.Children)
            {
                // Each child inherits the parent's padded width and left edge, so DrawNode's
                // padding indents every nesting level by LeftPadding and narrows it by both side
                // paddings.
                tempNode.Width = nodeGraphicInfo.Width;
                tempNode.Height = fActualChildHeight;
                tempNode.Top = fYNextNode;
                tempNode.Left = nodeGraphicInfo.Left;
                tempNode.Order = iNodeOrder;
                // A non-zero ParentChildCount makes DrawNode place this node by Order rather than
                // at its own Top.
                tempNode.ParentChildCount = nodeGraphicInfo.Children.Count;
                iNodeOrder++;
                DrawNode(tempNode, ref iNodeOrder);
            }

            // Buttons are numbered from 1, so DrawPopupButton puts the first at the right and each
            // further one a button width to the left.
            for (int i = 0; i < nodeGraphicInfo.ButtonCount; i++)
            {
                DrawPopupButton(nodeGraphicInfo, i + 1);
            }
            if (nodeGraphicInfo.ButtonCount > 0)
            {
                // Removes the button strip from the height left for the widget below.
                nodeGraphicInfo.Height -= NodeGraphicInfo.ButtonHeight;
            }

            // Controls and DynamicForm share DrawControls, and the two list representations share
            // DrawListView, differing only in the flag passed.
            switch (nodeGraphicInfo.InfoNode.Representation)
            {
                case InfoNodeThick.FormRepresentation.Grid:
                    DrawGrid(nodeGraphicInfo);
                    break;
                case InfoNodeThick.FormRepresentation.Controls:
                    DrawControls(false, nodeGraphicInfo);
                    break;
                case InfoNodeThick.FormRepresentation.DynamicForm:
                    DrawControls(true, nodeGraphicInfo);
                    break;
                case InfoNodeThick.FormRepresentation.ListViewInPlace:
                    DrawListView(false, nodeGraphicInfo);
                    break;
                case InfoNodeThick.FormRepresentation.ListViewPopup:
                    DrawListView(true, nodeGraphicInfo);
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// Draws a mock form of label bars and text boxes. The row count is the padded height
        /// divided by TextBoxHeight, minus one, but at least 2; a padded height of 100 with
        /// TextBoxHeight 20 gives 5 - 1 = 4 rows. A dynamic form draws one pair per row, a standard
        /// form two, one in each half of the node.
        /// </summary>
        private void DrawControls(bool bIsDynamicForm, NodeGraphicInfo nodeGraphicInfo)
        {
            int iHowMany;
            float YPosition, YPositionActual;
            bool bThreePosition = true;
            YPosition = nodeGraphicInfo.Top + NodeGraphicInfo.TopPadding;
            iHowMany = (Int32)((nodeGraphicInfo.Height - NodeGraphicInfo.BottomPadding - NodeGraphicInfo.TopPadding) /
                                NodeGraphicInfo.TextBoxHeight);
            iHowMany -= 1;
            if (iHowMany < 2)
            {
                iHowMany = 2; // always show minimum 2 controllers for standard form
            }

            if (!bIsDynamicForm)
            {
                iHowMany *= 2; // standard edit form with position also number of controllers will be multiply by two
            }

            for (int i = 0; i < iHowMany; i++)
            {
                if (bIsDynamicForm)
                {
                    // Label bar: a quarter-height strip indented by a quarter of TextBoxWidth and
                    // ending at TextBoxWidth; the box outline follows after a gap of one eighth of
                    // TextBoxWidth and is three quarters of the row tall.
                    m_graphics.FillRectangle(m_solidBrush,
                                             nodeGraphicInfo.Left + NodeGraphicInfo.TextBoxWidth / 4,
                                             YPosition + i * NodeGraphicInfo.TextBoxHeight + NodeGraphicInfo.TextBoxHeight / 4,
                                             NodeGraphicInfo.TextBoxWidth - NodeGraphicInfo.TextBoxWidth / 4,
                                             NodeGraphicInfo.TextBoxHeight / 4);

                    m_graphics.DrawRectangle(m_pen,
                                             nodeGraphicInfo.Left + NodeGraphicInfo.TextBoxWidth + NodeGraphicInfo.TextBoxWidth / 8,
                                             YPosition + i * NodeGraphicInfo.TextBoxHeight,
                                             NodeGraphicInfo.TextBoxWidth - NodeGraphicInfo.TextBoxWidth / 8,
                                             NodeGraphicInfo.TextBoxHeight - NodeGraphicInfo.TextBoxHeight / 4);
                }
                else
                {

                    // The flag starts true and flips before use, so the first pass draws the left
                    // column and the next the right column. On the right-column pass both i and
                    // iHowMany drop by one, so the row index repeats and the row count stays the
                    // same; with 3 rows, i runs 0, 0, 1, 1, 2, 2.
                    bThreePosition = !bThreePosition;
                    if (bThreePosition)
                    {
                        i -= 1;
                        iHowMany -= 1;
                        // YPositionActual holds the horizontal start of the column: the node's
                        // left edge or its middle.
                        YPositionActual = nodeGraphicInfo.Left + nodeGraphicInfo.Width / 2;
                    }
                    else
                    {
                        YPositionActual = nodeGraphicInfo.Left;
                    }

                    // Row 0 is always one of the empty rows, so the first drawn pairs appear on
                    // the second row.
                    if (i % 8 != 0) // Drawing rectangle for standard form with position (one empty line every 8 rows)
                    {
                        m_graphics.FillRectangle(m_solidBrush,
                                                 YPositionActual + NodeGraphicInfo.TextBoxWidth / 4,   //X
                                                 YPosition + i * NodeGraphicInfo.TextBoxHeight + NodeGraphicInfo.TextBoxHeight / 4,  //Y
                                                 NodeGraphicInfo.TextBoxWidth - NodeGraphicInfo.TextBoxWidth / 4,   //Width
                                                 NodeGraphicInfo.TextBoxHeight / 4); //Height

                        // Text boxes on rows divisible by 3 are a quarter of TextBoxWidth shorter,
                        // which gives the mock form uneven field lengths.
                        m_graphics.DrawRectangle(m_pen,
                                                 YPositionActual + NodeGraphicInfo.TextBoxWidth + NodeGraphicInfo.TextBoxWidth / 8,  //X
                                                 YPosition + i * NodeGraphicInfo.TextBoxHeight, //Y
                                                 NodeGraphicInfo.TextBoxWidth - (i % 3 == 0 ? NodeGraphicInfo.TextBoxWidth / 4 : 0) - NodeGraphicInfo.TextBoxWidth / 8, //Width
                                                 NodeGraphicInfo.TextBoxHeight - NodeGraphicInfo.TextBoxHeight / 4);//Height
                    }
                }
            }
        }

        /// <summary>
        /// Draws a widget that resembles a grid. 
        /// </summary>
        /// <param name="nodeGraphicInfo">Node area to draw into</param>
        private void DrawGrid(NodeGraphicInfo nodeGraphicInfo)
        {
            int iAmountRow, iAmountColumn;
            float fYTemp = nodeGraphicInfo.Top + NodeGraphicInfo.TopPadding;

            // Rows and columns are the whole cells that fit, minus one, with columns capped at 20;
            // a result of zero or less draws nothing. A width of 450 with GridCellWidth 40 gives
            // 11 - 1 = 10 columns.
            iAmountRow = (Int32)((nodeGraphicInfo.Height - NodeGraphicInfo.TopPadding - NodeGraphicInfo.BottomPadding) /
                                  NodeGraphicInfo.GridCellHeight);
            iAmountRow -= 1;
            iAmountColumn = (Int32)(nodeGraphicInfo.Width / NodeGraphicInfo.GridCellWidth);
            iAmountColumn -= 1;

            if (iAmountColumn > 20)
            {
                iAmountColumn = 20;
            }
            // Shifts the grid right by half a cell by overwriting the node's Left.
            nodeGraphicInfo.Left = nodeGraphicInfo.Left + NodeGraphicInfo.GridCellWidth / 2;
            
            for (int i = 0; i < iAmountColumn; i++)
            {
                for (int j = 0; j < iAmountRow; j++)
                {
                    // The first row is filled as a header, and every cell, header included, is
                    // then outlined on top.
                    if ((j == 0))
                    {
                        m_graphics.FillRectangle(m_solidBrush,
                                                 nodeGraphicInfo.Left + NodeGraphicInfo.LeftPadding + i * NodeGraphicInfo.GridCellWidth,
                                                 fYTemp + j * NodeGraphicInfo.GridCellHeight,
                                                 NodeGraphicInfo.GridCellWidth,
                                                 NodeGraphicInfo.GridCellHeight);
                    }

                    m_graphics.DrawRectangle(m_pen,
                                             nodeGraphicInfo.Left + NodeGraphicInfo.LeftPadding + i * NodeGraphicInfo.GridCellWidth,
                                             fYTemp + j * NodeGraphicInfo.GridCellHeight,
                                             NodeGraphicInfo.GridCellWidth,
                                             NodeGraphicInfo.GridCellHeight);
                }
            }
        }

        /// <summary>
        /// Draws a widget that resembles a Listview  
        /// </summary>
        /// <param name="bHasPopup">True when the list is edited in a popup</param>
        /// <param name="nodeGraphicInfo">Node area to draw into</param>
        private void DrawListView(bool bHasPopup, NodeGraphicInfo nodeGraphicInfo)
        {
            int iAmountRow, iAmountColumn;
            float fYTemp;

            // In-place editing splits the node. A temporary NodeGraphicInfo for the top half gets
            // a standard form from DrawControls, leaving the real node's bounds unchanged, and the
            // list fills the bottom half.
            if (!bHasPopup)
            {
                NodeGraphicInfo nodeGraphicInfo2 = new NodeGraphicInfo(nodeGraphicInfo.InfoNode);
                nodeGraphicInfo2.Left = nodeGraphicInfo.Left;
                nodeGraphicInfo2.Top = nodeGraphicInfo.Top;
                nodeGraphicInfo2.Height = nodeGraphicInfo.Height / 2;
                nodeGraphicInfo2.Width = nodeGraphicInfo.Width;

                DrawControls(false, nodeGraphicInfo2);

                fYTemp = nodeGraphicInfo.Top + nodeGraphicInfo.Height / 2 + NodeGraphicInfo.TopPadding;
                // Rows come from half the padded height; a padded height of 200 with
                // GridCellHeight 20 gives 200 / 2 / 20 = 5, before the minus one below.
                iAmountRow = (Int32)((nodeGraphicInfo.Height - NodeGraphicInfo.TopPadding - NodeGraphicInfo.BottomPadding) /
                                      2 / NodeGraphicInfo.GridCellHeight);
            }
            else
            {
                fYTemp = nodeGraphicInfo.Top + NodeGraphicInfo.TopPadding;
                iAmountRow = (Int32)((nodeGraphicInfo.Height - NodeGraphicInfo.TopPadding - NodeGraphicInfo.BottomPadding) /
                                      NodeGraphicInfo.GridCellHeight);
            }
            // Sizing matches DrawGrid: whole cells minus one and columns capped at 20, with the
            // half-cell offset added to each x instead of being stored in Left.
            iAmountColumn = (Int32)(nodeGraphicInfo.Width / NodeGraphicInfo.GridCellWidth);
            iAmountColumn -= 1;
            iAmountRow -= 1;

            if (iAmountColumn > 20)
            {
                iAmountColumn = 20;
            }

            for (int j = 0; j < iAmountRow; j++)
            {
                for (int i = 0; i < iAmountColumn; i++)
                {
                    // Only the header row is drawn as filled boxes; later rows get just a line
                    // along each cell's bottom edge, which looks like list rows without column
                    // borders.
                    if ((j == 0))
                    {
                        m_graphics.FillRectangle(m_solidBrush,
                                                 nodeGraphicInfo.Left + NodeGraphicInfo.GridCellWidth / 2 + NodeGraphicInfo.LeftPadding + i * NodeGraphicInfo.GridCellWidth,
                                                 fYTemp + j * NodeGraphicInfo.GridCellHeight,
                                                 NodeGraphicInfo.GridCellWidth,
                                                 NodeGraphicInfo.GridCellHeight);

                        m_graphics.DrawRectangle(m_pen,
                                                 nodeGraphicInfo.Left + NodeGraphicInfo.GridCellWidth / 2 + NodeGraphicInfo.LeftPadding + i * NodeGraphicInfo.GridCellWidth,
                                                 fYTemp + j * NodeGraphicInfo.GridCellHeight,
                                                 NodeGraphicInfo.GridCellWidth,
                                                 NodeGraphicInfo.GridCellHeight);
                    }
                    else
                    {
                        using (GraphicsPath gp = new GraphicsPath())
                        {
                            gp.StartFigure();
                            gp.AddLine(nodeGraphicInfo.Left + NodeGraphicInfo.GridCellWidth / 2 + NodeGraphicInfo.LeftPadding + i * NodeGraphicInfo.GridCellWidth,
                                       fYTemp + j * NodeGraphicInfo.GridCellHeight + NodeGraphicInfo.GridCellHeight,
                                       nodeGraphicInfo.Left + NodeGraphicInfo.GridCellWidth / 2 + NodeGraphicInfo.LeftPadding + i * NodeGraphicInfo.GridCellWidth + NodeGraphicInfo.GridCellWidth,
                                       fYTemp + j * NodeGraphicInfo.GridCellHeight + NodeGraphicInfo.GridCellHeight);
                            m_graphics.DrawPath(m_pen, gp);
                            gp.CloseFigure();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a widget that resembles a popup button 
        /// </summary>
        /// <param name="nodeGraphicInfo">Node area to draw into</param>
        /// <param name="iOrder">Position of the button counted from the right</param>
        private void DrawPopupButton(NodeGraphicInfo nodeGraphicInfo, int iOrder)
        {
            float fTop, fXRightCorner, fWidth;
            // Diameter of the corner arcs of the rounded outline.
            int x = 7;
            // Order 1 starts at Width - ButtonWidth and order 2 at Width - 2 * ButtonWidth,
            // measured from x = 0 using the node's Width.
            fXRightCorner = nodeGraphicInfo.Width - NodeGraphicInfo.ButtonWidth * iOrder;
            // The button is five sixths of ButtonWidth wide, leaving a gap before its neighbour.
            fWidth = NodeGraphicInfo.ButtonWidth - (NodeGraphicInfo.ButtonWidth / 6);
            // Lifts the button off the bottom of the node by its own height plus the bottom
            // padding twice and the top padding once.
            fTop = nodeGraphicInfo.Top + nodeGraphicInfo.Height - NodeGraphicInfo.ButtonHeight - NodeGraphicInfo.BottomPadding - NodeGraphicInfo.TopPadding - NodeGraphicInfo.BottomPadding;
            m_graphics.FillRectangle(m_solidBrush,
                                               fXRightCorner,
                                               fTop,
                                               fWidth,
                                               NodeGraphicInfo.ButtonHeight);

            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.StartFigure();
                gp.AddArc(fXRightCorner,
                          fTop,
                          x,
                          x,
                          180,
                          90);
                gp.AddArc(fXRightCorner + fWidth - x,
                          fTop,
                          x,
                          x,
                          270,
                          90);
                gp.AddArc(fXRightCorner + fWidth - x,
                          fTop + (NodeGraphicInfo.ButtonHeight) - x,
                          x,
                          x,
                          0,
                          90);
                gp.AddArc(fXRightCorner,
                          fTop + (NodeGraphicInfo.ButtonHeight) - x,
                          x,
                          x,
                          90,
                          90);
                // Repeating the top-left arc brings the path back to its start, so the left side
                // is stroked too, even though DrawPath runs before CloseFigure.
                gp.AddArc(fXRightCorner,
                          fTop,
                          x,
                          x,
                          180,
                          90);

                m_graphics.DrawPath(m_pen, gp);
                gp.CloseFigure();
            }
        }

        /// <summary>
        /// Draws a node's frame and tab strip, writes the padded frame back into nodeGraphicInfo
        /// and hands over to DrawNodeContent, which calls back here for each child. For a child
        /// node, iNodeOrder is advanced by its descendant count so the caller's next sibling lands
        /// below them.
        /// </summary>
        private void DrawNode(NodeGraphicInfo nodeGraphicInfo, ref int iNodeOrder)
        {
            float fHeight;
            float fWidth = nodeGraphicInfo.Width - NodeGraphicInfo.LeftPadding - NodeGraphicInfo.RightPadding;
            float fYPosition;
            float fXPosition = nodeGraphicInfo.Left + NodeGraphicInfo.LeftPadding;

            fYPosition = nodeGraphicInfo.Top + NodeGraphicInfo.TopPadding;
            // For a child placed by its parent, Top is the parent's row origin and Height is one
            // row. With a row of 100, Order 2 and one descendant, the frame starts 200 -
            // BottomPadding below Top and is 200 minus both paddings tall.
            if (nodeGraphicInfo.ParentChildCount != 0)
            {
                int iChildrenCount = NodeGraphicInfo.GetChildCount(nodeGraphicInfo);
                fYPosition = fYPosition + nodeGraphicInfo.Height * nodeGraphicInfo.Order - NodeGraphicInfo.TopPadding - NodeGraphicInfo.BottomPadding;
                iNodeOrder = iNodeOrder + iChildrenCount;
                fHeight = (iChildrenCount + 1) * nodeGraphicInfo.Height - NodeGraphicInfo.TopPadding - NodeGraphicInfo.BottomPadding;
            }
            else
            {
                fHeight = nodeGraphicInfo.Height - NodeGraphicInfo.TopPadding - NodeGraphicInfo.BottomPadding;
            }

            // The tab strip sits at the frame's top, and the frame is then pushed down and
            // shortened by TabHeight to make room.
            if (nodeGraphicInfo.ParentTab != null)
            {
                // drawing tabs
                for (int i = 0; i < nodeGraphicInfo.ParentTab.TabList.Count; i++)
                {
                    DrawTabButton(i,
                                  (nodeGraphicInfo.ParentTab.SelectedTabIndex == i),
                                  fXPosition,
                                  fYPosition);
                }
                // space in the height for the title
                fYPosition += NodeGraphicInfo.TabHeight;
                fHeight -= NodeGraphicInfo.TabHeight;
            }

            // drawing outline
            m_graphics.DrawRectangle(m_pen,
                                           fXPosition,
                                           fYPosition,
                                           fWidth,
                                           fHeight);

            // The frame's top line under the selected tab is redrawn in the background colour,
            // starting one pen width in so the tab's left side stays. This opens the tab into the
            // frame. The pen colour must be restored afterwards because all later drawing uses the
            // same pen.
            if (nodeGraphicInfo.ParentTab != null)
            {
                // erase border-line
                m_pen.Color = this.BackColor;
                m_graphics.DrawLine(m_pen,
                                                fXPosition + (nodeGraphicInfo.ParentTab.SelectedTabIndex) * NodeGraphicInfo.TabWidth + m_pen.Width,
                                                fYPosition,
                                                fXPosition + (nodeGraphicInfo.ParentTab.SelectedTabIndex) * NodeGraphicInfo.TabWidth + NodeGraphicInfo.TabWidth,
                                                fYPosition);
                m_pen.Color = m_penColor;
            }

            // DrawNodeContent and the widget methods read these values as the area available to
            // them.
            nodeGraphicInfo.Top = fYPosition;
            nodeGraphicInfo.Width = fWidth;
            nodeGraphicInfo.Height = fHeight;
            nodeGraphicInfo.Left = fXPosition;
            DrawNodeContent(nodeGraphicInfo);
        }

        /// <summary>
        /// Placeholder for when no node is selected: a light padded rectangle crossed by two
        /// diagonals, sized from the control's own Width and the given fHeight.
        /// </summary>
        private void DrawEmptyNode(float fWidth, float fHeight)
        {
            float fYPosition;
            float fHeight1;
            float fWidth1;
            float fXPosition;

            fYPosition = NodeGraphicInfo.TopPadding;
            fWidth1 = this.Width - NodeGraphicInfo.LeftPadding - NodeGraphicInfo.RightPadding;
            fXPosition = NodeGraphicInfo.LeftPadding;
            fHeight1 = fHeight - NodeGraphicInfo.TopPadding - NodeGraphicInfo.BottomPadding;

            // Switches the shared pen to the light colour; it is set back at the end so later
            // drawing uses the normal colour again.
            m_pen.Color = m_penSecondaryColor;
            m_graphics.DrawRectangle(m_pen, fXPosition, fYPosition, fWidth1, fHeight1);
            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.StartFigure();
                gp.AddLine(fXPosition, fYPosition, fWidth1 + NodeGraphicInfo.RightPadding, fHeight1 + NodeGraphicInfo.BottomPadding);
                gp.AddLine(fWidth1 + NodeGraphicInfo.RightPadding, fYPosition, fXPosition, fHeight1 + NodeGraphicInfo.BottomPadding);
                m_graphics.DrawPath(m_pen, gp);
                gp.CloseFigure();
            }
            m_pen.Color = m_penColor;
        }

        #region Methods to Trigger Events

        /// <summary>
        /// Replaces the previewed node and repaints at once through Control.Refresh, which
        /// invalidates the control and updates it synchronously.
        /// </summary>
        public void Refresh(InfoNodeThick node)
        {
            m_selectedInfoNode = node;
            this.Refresh();
        }

        #endregion

        protected override void OnPaint(PaintEventArgs paintEventArgs)
        {
            int iNodeOrder = 0;
            int ix = 0;
            NodeGraphicInfo node = null;
            base.OnPaint(paintEventArgs);
            // m_graphics is only valid during this paint, so every draw method must be reached
            // from here.
            this.m_graphics = paintEventArgs.Graphics;
            if (m_selectedInfoNode != null)
            {
                // NodeHeight is a static shared by all NodeGraphicInfo instances and is reset on
                // each paint from the count returned with the node; a control 300 high with a
                // count of 3 gives rows of 100.
                iNodeOrder = NodeGraphicInfo.GetNodeToDraw(m_selectedInfoNode, out node).Count;

                if (node != null)
                {
                    node.SetPreviewControlsSize(this.Size.Width, this.Size.Height);
                    NodeGraphicInfo.NodeHeight = this.Height;
                    // A count of zero keeps the whole height as one row and avoids a division by
                    // zero.
                    if (iNodeOrder > 0)
                        NodeGraphicInfo.NodeHeight /= iNodeOrder;
                    DrawNode(node, ref ix);

                }
            }
            else
            {
                // Without a selected node, the crossed placeholder fills the control.
                DrawEmptyNode(Size.Width, Size.Height);
            }

        }

        #endregion
    }
}
