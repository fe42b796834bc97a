/*
 * Shows a rowset tree definition as a panel of linked node items and keeps field selection in
 * those items in step with callers. Assigning RowsetTreeDef calls BuildPanel, which clears the
 * panel and builds one item per tree node, depth-first from the first top-level node. For each
 * node it asks the repository wrapper for warnings, then Redraw lays the items out. RepRowsetTree
 * must be assigned before a non-empty tree, because building calls it for every node. The
 * selection helpers work on the base class's m_itemSelectedList and suspend item selection events
 * while they change ListView rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia;

namespace sollazo.ShowRowsetTree
{
    public class DisplayPanelRowsetTree : DisplayPanel
    {
        /// <summary>
        /// Tree currently shown; set through the RowsetTreeDef property, whose setter rebuilds the
        /// panel.
        /// </summary>
        private RowsetTreeDef m_rstd;
        /// <summary>
        /// Source of line numbers and warnings for each node; BuildHierarchy calls it on every
        /// node, so a null value makes the build of any non-empty tree fail.
        /// </summary>
        private RepRowsetTree m_repRowsetTree;
        /// <summary>
        /// When true, Redraw also passes the longest automatic width to the root's SetWidth; either
        /// way that width is the last argument of PlaceItems.
        /// </summary>
        private bool m_bAllSameWidth;

        private DDAccess m_oDDAccessRep;    //Repository
        private DDAccess m_oDDAccessDB;     //related DB if exists

        public DisplayPanelRowsetTree(DDAccess oDDAccessRep, DDAccess oDDAccessDB)
        {
            m_rstd = null;
            m_bAllSameWidth = true;
            m_oDDAccessRep = oDDAccessRep;
            m_oDDAccessDB = oDDAccessDB;
        }

        #region Property
        public bool AllSameWidth
        {
            get
            {
                return m_bAllSameWidth;
            }
            set
            {
                // Redraws only on a real change, so assigning the same value costs no layout pass.
                if (m_bAllSameWidth != value)
                {
                    m_bAllSameWidth = value;
                    Redraw();
                }
            }
        }
        #endregion

        /// <summary>
        /// Creates the item for node, then recurses into its children depth-first with the new item
        /// as their parent argument. The children's return values are dropped, and only the top
        /// item goes back to BuildPanel.
        /// </summary>
        private PanelItemRowsetTreeDefNode BuildHierarchy(PanelItemRowsetTreeDefNode pNodeParent, RowsetTreeDefNode node)
        {
            PanelItemRowsetTreeDefNode pNodeCurrent;
            int nCurrentPosLineNum = m_repRowsetTree.GetLineNumOfDynamicNode(node);
            // For the top-level node the cast gives null when Parent is not a RowsetTreeDefNode,
            // and that null is what GetLineNumOfDynamicNode receives.
            int nParentPosLineNum = m_repRowsetTree.GetLineNumOfDynamicNode(node.Parent as RowsetTreeDefNode);

            // Warnings are looked up by the pair of repository line numbers: the node's own line
            // and its parent's line.
            string strWarnings = m_repRowsetTree.GetNodeWarnings(nCurrentPosLineNum, nParentPosLineNum);
            pNodeCurrent = new PanelItemRowsetTreeDefNode(pNodeParent, node, m_oDDAccessRep, m_oDDAccessDB, strWarnings);
            pNodeCurrent.TabIndex = 0;

            foreach (RowsetTreeDefNode nodeCurrent in node.Nodes)
            {
                BuildHierarchy(pNodeCurrent, nodeCurrent);
            }
            return pNodeCurrent;
        }

        protected override void Redraw()
        {
            // The panel stays hidden while widths and positions change and is shown again after
            // Refresh, so the steps in between are not painted.
            this.Visible = false;
            if (this.RootItems.Count != 0)
            {
                // Layout starts from the first root item only; BuildPanel adds at most one.
                PanelItemRowsetTreeDefNode pRoot = this.RootItems[0] as PanelItemRowsetTreeDefNode;
                int nLongestWidth = pRoot.SetAutoWidth();
                if (m_bAllSameWidth)
                {
                    pRoot.SetWidth(nLongestWidth);
                }
                PlaceItems(10, 10, 5, 5, nLongestWidth);
            }
            this.Refresh();
            this.Visible = true;
        }

        public void BuildPanel()
        {
            // Clearing first means a null or empty tree leaves an empty panel, and in that case
            // Redraw is not called.
            this.Clear();
            if (this.m_rstd != null)
            {
                if (this.m_rstd.Nodes.Count != 0)
                {
                    // Only the first top-level node is built; any further top-level nodes are not
                    // shown.
                    PanelItemRowsetTreeDefNode pItempRoot = this.BuildHierarchy(null, this.m_rstd.Nodes[0]);
                    this.AddRootItem(pItempRoot);
                    this.Redraw();
                }
            }
        }

        #region Property
        public RepRowsetTree RepRowsetTree
        {
            get { return m_repRowsetTree; }
            set { m_repRowsetTree = value; }
        }
        public RowsetTreeDef RowsetTreeDef
        {
            get { return m_rstd; }
            set
            {
                // Rebuilds only when the new value differs by !=, so reassigning the same object
                // does not pick up changes made inside it; call BuildPanel for that.
                if (this.m_rstd != value)
                {
                    this.m_rstd = value;
                    this.BuildPanel();
                }
            }
        }
        #endregion

        /// <summary>
        /// Selects the first item Find returns for node and scrolls it into view. If the first
        /// selected item is already an IItem with that Name, nothing changes. Otherwise every
        /// earlier selection is cleared, so exactly one item ends up selected.
        /// </summary>
        public void SelectPanelItemNode(RowsetTreeDefNode node)
        {
            List<DisplayPanel.IItem> nodes = Find(node);
            if (nodes.Count > 0)
            {
                if ((m_itemSelectedList.Count == 0) || 
                    !(m_itemSelectedList[0] is IItem) ||
                    ((IItem)m_itemSelectedList[0]).Name != nodes[0].Name)
                {
                    foreach (DisplayPanel.ISelectable item in m_itemSelectedList)
                    {
                        item.Selected = false;
                    }
                    this.m_itemSelectedList.Clear();
                    nodes[0].Selected = true;
                    m_itemSelectedList.Add((DisplayPanel.ISelectable)nodes[0]);
                    EnsureVisible(nodes[0]);
                }
            }
        }

        /// <summary>
        /// Searches the selected node items for a field, selects its row, and returns the FieldDef
        /// or null. Without bJoinTable a field matches on table name and on the physical or logical
        /// column name, as bPhysical chooses. With bJoinTable the column must be a destination
        /// field of a join to strTableName, parsed from the rowset definition's Name, and the
        /// FieldDef is then looked up by column name. Later selected nodes overwrite earlier
        /// matches: if nodes A and B both match, B's field is returned and selected.
        /// </summary>
        public FieldDef SelectFieldInSelectedNodes(string strTableName, string strColumnName, bool bJoinTable, bool bPhysical)
        {
            FieldDef fdReturn = null;
            PanelItemRowsetTreeDefNode pFound;
            PanelItemRowsetTreeDefNode pFoundNode = null;

            SuspendItemSelectionEvent();

            foreach (DisplayPanel.ISelectable i in this.m_itemSelectedList)
            {
                pFound = i as PanelItemRowsetTreeDefNode;
                if (pFound != null)
                {
                    if (!bJoinTable)
                    {
                        foreach (FieldDef fd in pFound.RowsetTreeDefNode.RowsetDef.FieldDefs)
                        {
                            if (fd.TableName == strTableName)
                            {
                                if ((bPhysical && fd.ColPhysName == strColumnName) || (!bPhysical && fd.ColName == strColumnName))
                                {
                                    pFoundNode = pFound;
                                    fdReturn = fd;
                                    // Leaves only the field loop; the outer loop goes on over the
                                    // other selected nodes.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        SCStudioHelper.GrpSqlSpicingInfo info = SCStudioHelper.ParseGetGrpInfoPt(pFound.RowsetTreeDefNode.RowsetDef.Name);
                        if (info != null)
                        {
                            foreach (SCStudioHelper.Join join in info.arrJoin)
                            {
                                if (join.strJoinTblName == strTableName)
                                {
                                    foreach (string strDestFld in join.arrDestFld)
                                    {
                                        if (strDestFld == strColumnName)
                                        {
                                            fdReturn = pFound.RowsetTreeDefNode.RowsetDef.FieldDefs[strColumnName];
                                            pFoundNode = pFound;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every selected node loses its row selection, so afterwards at most the found
                    // row is selected.
                    pFound.SelectedItems.Clear();
                }
            }

            if (fdReturn != null)
            {
                // The row is found by ListView key, searching sub-items too, using the field's
                // Name, in the node where the last match was made.
                ListViewItem[] itemsFound = pFoundNode.Items.Find(fdReturn.Name, true);
                if (itemsFound.Length > 0)
                {
                    itemsFound[0].Selected = true;
                }
            }

            // Pairs with the SuspendItemSelectionEvent call above and is reached on every path
            // that does not throw.
            ResumeItemSelectionEvent();
            return fdReturn;
        }

        /// <summary>
        /// Selects the root item and marks its first entry selected; does nothing when there is no
        /// root or the root is not a PanelItem.
        /// </summary>
        public void SelectFirstItem()
        {
            if (RootItems.Count > 0 && RootItems[0] is PanelItem)
            {
                PanelItem pi = RootItems[0] as PanelItem;
                pi.Select();
                if (pi.Items.Count > 0)
                {
                    pi.Items[0].Selected = true;
                }
            }
        }

    }
}
