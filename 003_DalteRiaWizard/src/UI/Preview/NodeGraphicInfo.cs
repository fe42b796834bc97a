/*
 * Turns a tree of InfoNodeThick nodes into preview boxes for a generated form layout, returning
 * them both as a flat list and as a tree. The public GetNodeToDraw picks the node to start from,
 * based on the selected node. The private recursive overload wraps each generated node in a
 * NodeGraphicInfo and adds it to the flat list and to its parent box's Children. A node that
 * creates a tab control gets a tab list and a single visible tab chosen from the selection. Only
 * that tab's content is drawn, and tab pages are inserted into the tab container's Children at
 * FirstTabIndex. Control sizes are static, shared by all instances, and set by
 * SetPreviewControlsSize.
 */
using System.Collections.Generic;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Preview
{
    /// <summary>
    /// One preview box: the node it shows, its drawn children, its tab data when it hosts or sits
    /// in a tab control, and its position and size values.
    /// </summary>
    public class NodeGraphicInfo
    {
        public NodeGraphicInfo(InfoNodeThick infoNodeParam)
        {
            // FirstTabIndex starts at -1, meaning no tab page has been placed in Children yet.
            this.FirstTabIndex = -1;
            this.InfoNode = infoNodeParam;
            Children = new List<NodeGraphicInfo>();
            this.TabList = new List<InfoNodeThick>();
        }

        /// <summary>
        /// Set to the box itself for a node in its own tab control, and to the enclosing tab
        /// container for a tab page; otherwise it stays null.
        /// </summary>
        public NodeGraphicInfo ParentTab { get; set; }
        public InfoNodeThick InfoNode { get; set; }
        /// <summary>
        /// Drawn child boxes in order. Tab pages are inserted at FirstTabIndex once that index is
        /// set.
        /// </summary>
        public List<NodeGraphicInfo> Children { get; private set; }
        public int ParentChildCount { get; set; }
        public int Order { get; set; }
        public float Top { get; set; }
        public float Height { get; set; }
        public float Width { get; set; }
        public float Left { get; set; }
        public int ButtonCount { get; set; }
        /// <summary>
        /// Nodes shown as tabs of the control this box creates; it is filled only when the node
        /// creates a tab control.
        /// </summary>
        public List<InfoNodeThick> TabList { get; set; }
        /// <summary>
        /// Position in Children where tab page content goes, recorded when the first tab-page child
        /// is met; -1 until then.
        /// </summary>
        public int FirstTabIndex { get; set; }
        /// <summary>
        /// Index of the visible tab in TabList, or -1 when that tab is not in the list, including
        /// when VisibleTab is null.
        /// </summary>
        public int SelectedTabIndex { get; set; }
        public InfoNodeThick VisibleTab;

        /// <summary>
        /// Checks if a node is in the parent container
        /// </summary>
        static bool IsInParentContainer(InfoNodeThick nodeContainer, InfoNodeThick node)
        {
            // The search starts at the parent, so the node's own CreateTabControl is ignored. It
            // stops at the nearest ancestor that creates a tab control, or at null at the top, and
            // matches only when that stop is nodeContainer.
            node = (InfoNodeThick)node.Parent;
            while (node != null && !node.CreateTabControl)
                node = (InfoNodeThick)node.Parent;

            bool ret = node == nodeContainer;
            return ret;
        }

        /// <summary>
        /// returns the tab that must be actually selected in a tab control
        /// </summary>
        static InfoNodeThick GetVisibleTabNode(InfoNodeThick nodeContainer, InfoNodeThick nodeSelected, int iLevel)
        {
            // With no selection, the first tab page found depth-first among children drawn in
            // their father wins. A container in its own tab control counts as its own tab only at
            // the outermost level. With a selection, the climb finds the nearest ancestor-or-self
            // that is a tab page of this very container. Example: container C with pages A and B,
            // and X under B; selecting X returns B, and selecting nothing returns A.
            var ret = default(InfoNodeThick);
            if (nodeSelected == null)
            {
                if (nodeContainer.TabInclusion == InfoNodeThick.FormTabInclusion.InItsTabControl)
                {
                    if (iLevel == 0)
                    {
                        ret = nodeContainer;
                    }
                }
                else
                {
                    foreach (InfoNodeThick child in nodeContainer.Children)
                    {
                        if (child.Inclusion == InfoNodeThick.NodeInclusion.InFather)
                        {
                            if (child.TabInclusion == InfoNodeThick.FormTabInclusion.InParentTabControl)
                            {
                                ret = child;
                                break;
                            }

                            // A child that is not a tab page is searched one level deeper, where a
                            // node in its own tab control yields null.
                            ret = GetVisibleTabNode(child, null, iLevel + 1);
                            if (ret != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                InfoNodeThick nodeParent = nodeSelected;
                while (nodeParent != null)
                {
                    // Skips up to the next tab page. If that page belongs to a nested tab control,
                    // the climb continues above it.
                    while (nodeParent != null && nodeParent.TabInclusion != InfoNodeThick.FormTabInclusion.InParentTabControl)
                    {
                        nodeParent = (InfoNodeThick)nodeParent.Parent;
                    }
                    if (nodeParent != null)
                    {
                        if (IsInParentContainer(nodeContainer, nodeParent))
                        {
                            ret = nodeParent;
                            break;
                        }
                        else
                            nodeParent = (InfoNodeThick)nodeParent.Parent;
                    }
                }
                // No tab page of this container encloses the selection, so the default tab is
                // used.
                if (ret == null)
                    ret = GetVisibleTabNode(nodeContainer, null, 0);
            }

            return ret;
        }

        /// <summary>
        /// Collects tab pages drawn in their father, in tree order. It descends through
        /// intermediate nodes but not into a node that creates its own tab control, whose pages
        /// belong to that control; such a node can still be listed itself.
        /// </summary>
        static void FillTabList(InfoNodeThick node, List<InfoNodeThick> listNodes)
        {
            foreach (InfoNodeThick child in node.Children)
            {
                if (child.Inclusion == InfoNodeThick.NodeInclusion.InFather)
                {
                    if (child.TabInclusion == InfoNodeThick.FormTabInclusion.InParentTabControl)
                    {
                        listNodes.Add(child);
                    }
                    if (!child.CreateTabControl)
                    {
                        FillTabList(child, listNodes);
                    }
                }
            }
        }

        /// <summary>
        /// Counts all descendants but not the node itself. A node with two children, one of which
        /// has three children, gives 2 + 3 = 5.
        /// </summary>
        public static int GetChildCount(NodeGraphicInfo nodeGraphicInfo)
        {
            var ret = nodeGraphicInfo.Children.Count;
          
            foreach (var child in nodeGraphicInfo.Children)
            {
                ret += GetChildCount(child);
            }

            return ret;
        }

        static List<InfoNodeThick> FillTabList(InfoNodeThick node)
        {
            List<InfoNodeThick> list = new List<InfoNodeThick>();
            // A node in its own tab control is its own first tab, ahead of the pages below it.
            if (node.TabInclusion == InfoNodeThick.FormTabInclusion.InItsTabControl)
            {
                list.Add(node);
            }
            FillTabList(node, list);

            return list;
        }
        /// <summary>
        /// True when nodeParent is nodeChild or one of its ancestors, found by climbing from
        /// nodeChild to the top.
        /// </summary>
        static bool IsAncestorOf(InfoNodeThick nodeParent, InfoNodeThick nodeChild)
        {
            while (nodeChild != null && nodeChild != nodeParent)
            {
                nodeChild = (InfoNodeThick)nodeChild.Parent;
            }
            bool bRes = nodeChild != null;
            return bRes;
        }

        static void GetNodeToDraw(
            NodeGraphicInfo nodeGraphInfoTabContainer,
            List<NodeGraphicInfo> listFlatNodes,
            List<NodeGraphicInfo> listChildNodes,
            InfoNodeThick nodeParent,
            InfoNodeThick nodeSelected)
        {
            if (
                (nodeParent.TabInclusion == InfoNodeThick.FormTabInclusion.InItsTabControl) &&
                !nodeParent.CreateTabControl)
            {
                // Not normal
                throw new System.ArgumentException();
            }

            // Not-generated nodes are left out of the preview together with their whole subtrees.
            if (nodeParent.Inclusion != InfoNodeThick.NodeInclusion.NotGenerated)
            {
                InfoNodeThick child;
                NodeGraphicInfo nodeGraph = new NodeGraphicInfo(nodeParent);
                // A tab container computes its tab list and, from the selection, the tab to show.
                if (nodeParent.CreateTabControl)
                {
                    nodeGraph.TabList = FillTabList(nodeParent);
                    nodeGraph.VisibleTab = GetVisibleTabNode(nodeParent, nodeSelected, 0);
                    nodeGraph.SelectedTabIndex = nodeGraph.TabList.IndexOf(nodeGraph.VisibleTab);
                }

                // When a node in its own tab control is not the tab to show, the visible tab is
                // drawn in its place, with this box as its container. The box itself is added to
                // no list. The selection is dropped if it was this node.
                if (nodeParent.TabInclusion == InfoNodeThick.FormTabInclusion.InItsTabControl && nodeGraph.VisibleTab != nodeParent)
                {
                    GetNodeToDraw(nodeGraph, listFlatNodes, listChildNodes, nodeGraph.VisibleTab, nodeParent == nodeSelected ? null : nodeSelected);
                    return;
                }
               
				// Once the selected node itself is reached, its descendants get default tab
				// choices.
				if (nodeParent == nodeSelected) nodeSelected = null;
                if (nodeParent.TabInclusion == InfoNodeThick.FormTabInclusion.InItsTabControl)
                    nodeGraph.ParentTab = nodeGraph;
                else if (nodeParent.TabInclusion == InfoNodeThick.FormTabInclusion.InParentTabControl)
                    nodeGraph.ParentTab = nodeGraphInfoTabContainer;

                // From here on, descendants see this box as their tab container.
                if (nodeParent.CreateTabControl)
                {
                    nodeGraphInfoTabContainer = nodeGraph;
                }
                listFlatNodes.Add(nodeGraph);

                // Once FirstTabIndex is set, a tab page goes into its container at that index, the
                // place recorded when the first tab-page child was met. Otherwise the box is
                // appended to the list given by the caller.
                if (nodeParent.TabInclusion == InfoNodeThick.FormTabInclusion.InParentTabControl && nodeGraphInfoTabContainer != null)
                {
                    if (nodeGraphInfoTabContainer.FirstTabIndex == -1)
                    {
                        listChildNodes.Add(nodeGraph);
                    }
                    else
                    {
                        nodeGraphInfoTabContainer.Children.Insert(nodeGraphInfoTabContainer.FirstTabIndex, nodeGraph);
                    }
                }
                else
                {
                    listChildNodes.Add(nodeGraph);
                }

                // Children of a list-view popup are not drawn. Children opened in a new form add
                // to ButtonCount instead of getting boxes.
                if (nodeParent.Representation != InfoNodeThick.FormRepresentation.ListViewPopup)
                {
                    // A node in its own tab control draws only its children that are not tab
                    // pages; its other pages are skipped, and its own position in TabList becomes
                    // the selected tab.
                    if (nodeParent.CreateTabControl &&
                        nodeParent.TabInclusion == InfoNodeThick.FormTabInclusion.InItsTabControl)
                    {
                        nodeGraphInfoTabContainer.SelectedTabIndex = nodeGraphInfoTabContainer.TabList.IndexOf(nodeParent);
                        foreach (InfoNodeThick nodeChild in nodeParent.Children)
                        {
                            if (nodeChild.Inclusion == InfoNodeThick.NodeInclusion.InNewForm)
                            {
                                nodeGraph.ButtonCount++;
                            }
                            else if (nodeChild.TabInclusion != InfoNodeThick.FormTabInclusion.InParentTabControl)
                            {
                                GetNodeToDraw(nodeGraphInfoTabContainer, listFlatNodes, nodeGraph.Children, nodeChild, nodeSelected);
                            }
                        }
                    }
                    else
                    {
                        foreach (InfoNodeThick nodeChild in nodeParent.Children)
                        {
                            if (nodeChild.Inclusion == InfoNodeThick.NodeInclusion.InNewForm)
                            {
                                nodeGraph.ButtonCount++;
                            }
                            else if (nodeGraphInfoTabContainer == null || nodeChild.TabInclusion != InfoNodeThick.FormTabInclusion.InParentTabControl)
                            {
                                GetNodeToDraw(nodeGraphInfoTabContainer, listFlatNodes, nodeGraph.Children, nodeChild, nodeSelected);
                            }
                            else
                            {
                                // The first tab page met records where tab content starts in the
                                // container. After that, only the page that holds the visible tab
                                // is drawn, and drawing starts at the visible tab itself, skipping
                                // the nodes between that page and the tab.
                                if (nodeGraphInfoTabContainer.FirstTabIndex == -1)
                                {
                                    nodeGraphInfoTabContainer.FirstTabIndex = nodeGraphInfoTabContainer.Children.Count;
                                }
                                child = nodeGraphInfoTabContainer.VisibleTab;
                                if (child == nodeChild || IsAncestorOf(nodeChild, child))
                                {
                                    GetNodeToDraw(nodeGraphInfoTabContainer, listFlatNodes, nodeGraph.Children, child, nodeSelected);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns every drawn box in drawing order and, through nodeRoot, the top box of the tree.
        /// The first climb looks for a not-generated node on the selection's path; if one exists,
        /// or nothing is selected, the result is empty and nodeRoot is null.
        /// </summary>
        public static List<NodeGraphicInfo> GetNodeToDraw(InfoNodeThick nodeSelected, out NodeGraphicInfo nodeRoot)
        {
            List<NodeGraphicInfo> listFlatNodes = new List<NodeGraphicInfo>();
            List<NodeGraphicInfo> listChildNodes = new List<NodeGraphicInfo>();
            bool bModified = false;
            nodeRoot = null;

            InfoNodeThick nodeVisibleParent = nodeSelected;
            while (nodeVisibleParent != null && nodeVisibleParent.Inclusion != InfoNodeThick.NodeInclusion.NotGenerated)
            {
                nodeVisibleParent = (InfoNodeThick)nodeVisibleParent.Parent;
            }
            if (nodeSelected != null && nodeVisibleParent == null)
            {
                // All the forms are Popup or not generated
                nodeVisibleParent = nodeSelected;
                // Climbs while the node is drawn in its father and has a parent, stopping at a
                // node placed otherwise or at the top. A list-view popup parent is replaced by a
                // new Controls node that holds only the selected node, so the selection is drawn
                // on its own.
                while (nodeVisibleParent.Inclusion == InfoNodeThick.NodeInclusion.InFather &&
                       nodeVisibleParent.Parent != null &&
                       !bModified)
                {
                    if (((InfoNodeThick)nodeVisibleParent.Parent).Representation != InfoNodeThick.FormRepresentation.ListViewPopup)
                    {
                        nodeVisibleParent = (InfoNodeThick)nodeVisibleParent.Parent;
                    }
                    else
                    {
                        nodeVisibleParent = new InfoNodeThick();
                        nodeVisibleParent.Representation = InfoNodeThick.FormRepresentation.Controls;
                        nodeVisibleParent.Children.Add(nodeSelected);
                        bModified = true;
                    }
                }

                if (nodeVisibleParent.Inclusion != InfoNodeThick.NodeInclusion.NotGenerated)
                {
                    GetNodeToDraw(null, listFlatNodes, listChildNodes, nodeVisibleParent, nodeSelected);
                }
                // The first box added at top level is the root; nodeRoot stays null if the start
                // node produced no box.
                if (listChildNodes.Count > 0)
                {
                    nodeRoot = listChildNodes[0];
                }
            }

            return listFlatNodes;
        }

        #region Size Settings 

        /// <summary>
        /// These sizes are shared by every instance, so the last SetPreviewControlsSize call sets
        /// them for all previews.
        /// </summary>
        public static float TabHeight { get; set; }
        public static float TabWidth { get; set; }

        public static float ButtonHeight { get; set; }
        public static float ButtonWidth { get; set; }

        public static float TextBoxHeight { get; set; }
        public static float TextBoxWidth { get; set; }

        public static float GridCellHeight { get; set; }
        public static float GridCellWidth { get; set; }

        public static float TopPadding { get; set; }
        public static float LeftPadding { get; set; }
        public static float BottomPadding { get; set; }
        public static float RightPadding { get; set; }

        public static float NodeHeight { get; set; }


        /// <summary>
        /// Derives control sizes from the preview area. Padding is 1% of the height but at least 4.
        /// Each height is a fraction of the area height minus vertical padding, with a floor, and
        /// widths are fixed multiples of the heights. Example: 600 by 300 gives padding 4, button
        /// 12 by 60, text box 9 by 54 (raised from 8.67), grid cell 7 by 35 and tab 12 by 60.
        /// </summary>
        public void SetPreviewControlsSize(float fWidth, float fHeight)
        {
            this.Width = fWidth;
            this.Height = fHeight;

            var fPadding = this.Height / 100;

            if (fPadding < 4)
            {
                fPadding = 4;
            }
            LeftPadding = RightPadding = BottomPadding = TopPadding = fPadding;

            var fNodeHeight = Height / 15 - TopPadding - BottomPadding;
            
            ButtonHeight = Height / 15 - TopPadding - BottomPadding;
            TextBoxHeight = Height / 18 - TopPadding - BottomPadding;
            GridCellHeight = Height / 20 - TopPadding - BottomPadding;
             TabHeight = fNodeHeight;

            if (ButtonHeight < 9)
            {
                ButtonHeight = 9;
            }
            if (TextBoxHeight < 9)
            {
                TextBoxHeight = 9;
            }
            if (GridCellHeight < 5)
            {
                GridCellHeight = 5;
            }
            if (TabHeight < 9)
            {
                TabHeight = 9;
            }

            ButtonWidth = ButtonHeight * 5;
            TextBoxWidth = TextBoxHeight * 6;
            GridCellWidth = GridCellHeight * 5;
            TabWidth = TabHeight * 5;

            // Width caps are fractions of the area width minus horizontal padding. At 200 wide
            // with padding 4, the button and tab cap is 32, so a 60-wide button is cut to 32 while
            // its height stays.
            var fMaximumWidth = Width / 5 - LeftPadding - RightPadding;
            var fMaximumTextBoxWidth = Width / 4 - LeftPadding - RightPadding;
            var fMaximumGridWidth = Width / 8 - LeftPadding - RightPadding;
            var fMaximumTabWidth = Width / 5 - LeftPadding - RightPadding;

            // Height caps are taken from the widths before those widths are capped.
            var fMaximumButtonHeight = (ButtonWidth) / 3;
            var fMaximumTextBoxHeight = (TextBoxWidth) / 5;
            var fMaximumGridHeight = (GridCellWidth) / 5;
            var fMaximumTabHeight = (TabWidth) / 5; 

            if (ButtonHeight > fMaximumButtonHeight)
            {
                ButtonHeight = fMaximumButtonHeight;
            }
            if (TextBoxHeight > fMaximumTextBoxHeight)
            {
                TextBoxHeight = fMaximumTextBoxHeight;
            }
            if (GridCellHeight > fMaximumGridHeight)
            {
                GridCellHeight = fMaximumGridHeight;
            }
            if (TabHeight > fMaximumTabHeight)
            {
                TabHeight = fMaximumTabHeight;
            }

            if (ButtonWidth > fMaximumWidth)
            {
                ButtonWidth = fMaximumWidth;
            }
            if (TextBoxWidth > fMaximumTextBoxWidth)
            {
                TextBoxWidth = fMaximumTextBoxWidth;
            }
            if (GridCellWidth > fMaximumGridWidth)
            {
                GridCellWidth = fMaximumGridWidth;
            }
            if (TabWidth > fMaximumTabWidth)
            {
                TabWidth = fMaximumTabWidth;
            }
        }

        #endregion
    }
}
