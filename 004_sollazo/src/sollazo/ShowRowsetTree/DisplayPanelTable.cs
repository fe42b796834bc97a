/*
 * Shows the tables a rowset tree uses as a panel of table items, with joined tables nested under
 * the table they join from. BuildPanel walks the tree from its first top-level node: each node
 * with a main table becomes an item, its child nodes follow, and then the joins parsed from the
 * rowset definition's Name are added recursively. m_lstJoinPath stops a join from repeating within
 * one branch. Items are flagged Table or Join, combined with Logical or Physical according to the
 * constructor flag. The static BuildListOfReferencedTable collects the distinct table names by the
 * same walk, and the selection helpers mark the tables for a node and rows within them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia;

namespace sollazo.ShowRowsetTree
{
    public class DisplayPanelTable : DisplayPanel
    {
        private DDAccess m_oDDAccess;
        /// <summary>
        /// Chooses the Logical flag over Physical for every item type built here; fixed at
        /// construction.
        /// </summary>
        private bool m_bLogicalTables;
        #region OperationMember
        private RowsetTreeDef m_rstd;     //RowsetTreeDef being shown now
        private bool m_bAllSameWidth;
        /// <summary>
        /// Stack of joins being expanded in the current branch. A join is pushed before each
        /// recursive call and popped after it, so the stack is empty between builds.
        /// </summary>
        private List<SCStudioHelper.Join> m_lstJoinPath = new List<SCStudioHelper.Join>();  //joins on the current join branch
        #endregion

        public DisplayPanelTable(DDAccess oDDAccess, bool bLogicalTables)
        {
            this.m_rstd = null;
            this.m_oDDAccess = oDDAccess;
            this.m_bLogicalTables = bLogicalTables;
            this.m_bAllSameWidth = true;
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
                // Only a real change triggers Redraw.
                if (m_bAllSameWidth != value)
                {
                    m_bAllSameWidth = value;
                    Redraw();
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds the node's main table and every joined table name to dict as keys, then recurses
        /// into child nodes; the values are unused. Keys compare case-sensitively, so ORDERS and
        /// Orders are both kept. A node with an empty main table adds nothing, and its whole
        /// subtree is skipped, joins and children included.
        /// </summary>
        static private void FillDictWithTableNames(
            RowsetTreeDefNode node, Dictionary<string, int> dict)
        {
            RowsetDef rd = node.RowsetDef;

            string strMaintable = rd.TableName;

            if (!String.IsNullOrEmpty(strMaintable))
            {
                if (!dict.ContainsKey(strMaintable))
                    dict.Add(strMaintable, 0);

                //with joins
                SCStudioHelper.GrpSqlSpicingInfo info = SCStudioHelper.ParseGetGrpInfoPt(rd.Name);
                if (info != null)
                {
                    foreach(SCStudioHelper.Join join in info.arrJoin)
                    {
                        if (!dict.ContainsKey(join.strJoinTblName))
                            dict.Add(join.strJoinTblName, 0);
                    }
                }

                //recursive call for all child nodes
                foreach (RowsetTreeDefNode childNode in node.Nodes)
                {
                    FillDictWithTableNames(childNode, dict);
                }
            }
        }

        /// <summary>
        /// Returns the distinct table names found in the first top-level node's subtree; an empty
        /// tree gives an empty array. The order follows the dictionary's key enumeration, which
        /// Dictionary does not specify.
        /// </summary>
        public static string[] BuildListOfReferencedTable(RowsetTreeDef rstd)
        {
            string[] arrTableNames;

            Dictionary<string, int> dict = new Dictionary<string, int>(64);

            if (rstd.Nodes.Count != 0)
            {
                FillDictWithTableNames(rstd.Nodes[0], dict);
            }

            arrTableNames = new string[dict.Keys.Count];
            dict.Keys.CopyTo(arrTableNames, 0);

            return arrTableNames;
        }

        /// <summary>
        /// Adds an item for every join whose source table equals the parent item's Name, ignoring
        /// case, and recurses from the new item so that chained joins nest further down. A join
        /// already in m_lstJoinPath is skipped, which ends cycles. With joins A to B and B to A
        /// under root A, the walk builds B under A, then A under B, then stops because A to B is
        /// already on the path.
        /// </summary>
        private void BuildHierarchy(PanelItemTable ptblParent, SCStudioHelper.GrpSqlSpicingInfo spicing, RowsetTreeDefNode node)
        {
            PanelItemTable pptItemNew;

            DisplayPanel.ItemTypeE eItemTypeString = (DisplayPanel.ItemTypeE)(
                (uint)DisplayPanel.ItemTypeE.Join |
                (m_bLogicalTables ? (uint)DisplayPanel.ItemTypeE.Logical : (uint)DisplayPanel.ItemTypeE.Physical));

            foreach(SCStudioHelper.Join join in spicing.arrJoin)
            {
                if (string.Compare(join.strSrcTblName, ptblParent.Name, true) == 0 && !m_lstJoinPath.Contains(join))
                {
                    pptItemNew = new PanelItemTable(ptblParent, m_oDDAccess, join.strJoinTblName,
                            node, eItemTypeString,
                            join.eType);
                    // Pushed after the item exists and popped in finally, so the path stays
                    // balanced even when the recursion throws.
                    m_lstJoinPath.Add(join);
                    try
                    {
                        BuildHierarchy(pptItemNew, spicing, node);
                    }
                    finally
                    {
                        m_lstJoinPath.RemoveAt(m_lstJoinPath.Count - 1);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns null, and builds nothing below, when the node has no main table; callers drop
        /// such children silently. Child nodes are built before this node's joins, so join items
        /// are created after the child table items under the same parent.
        /// </summary>
        private PanelItemTable BuildHierarchy(PanelItemTable ptblParent, RowsetTreeDefNode node)
        {
            PanelItemTable pptItemNew = null;
            RowsetDef rd = node.RowsetDef;
            SCStudioHelper.GrpSqlSpicingInfo sqlSpicing;

            string strMaintable = rd.TableName;
            if (!String.IsNullOrEmpty(strMaintable))
            {
                DisplayPanel.ItemTypeE eItemTypeString = (DisplayPanel.ItemTypeE)(
                (uint)DisplayPanel.ItemTypeE.Table |
                (m_bLogicalTables ? (uint)DisplayPanel.ItemTypeE.Logical : (uint)DisplayPanel.ItemTypeE.Physical));
               
                pptItemNew = new PanelItemTable(ptblParent, m_oDDAccess, strMaintable, node, eItemTypeString);
                pptItemNew.TabIndex = 0;

                foreach (RowsetTreeDefNode nodeCurrent in node.Nodes)
                {
                    BuildHierarchy(pptItemNew, nodeCurrent);
                }

                // Joins come from parsing the rowset definition's Name; null means there is no
                // join info, and only the main table item remains.
                sqlSpicing = SCStudioHelper.ParseGetGrpInfoPt(rd.Name);
                if (sqlSpicing != null)
                {
                    BuildHierarchy(pptItemNew, sqlSpicing, node);
                }
            }
            return pptItemNew;
        }
        protected override void Redraw()
        {
            // Hidden during layout and shown after Refresh, so intermediate positions are not
            // painted.
            this.Visible = false;
            if (this.RootItems.Count != 0)
            {
                // Layout uses only the first root item. Its largest automatic width goes to
                // PlaceItems, and also to SetWidth when AllSameWidth is on.
                PanelItemTable pRoot = this.RootItems[0] as PanelItemTable;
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
            this.Clear();
            if (this.m_rstd != null)
            {
                if (this.m_rstd.Nodes.Count != 0)
                {
                    PanelItemTable pItempRoot = this.BuildHierarchy(null, this.m_rstd.Nodes[0]);
                    // A first node without a main table yields no root, but Redraw still runs on
                    // the empty panel.
                    if (pItempRoot != null)
                    {
                        this.AddRootItem(pItempRoot);
                    }
                    this.Redraw();
                }
            }
        }

        #region Property
        public RowsetTreeDef RowsetTreeDef
        {
            get { return m_rstd; }
            set 
            {
                // Rebuilds only on a value that differs by !=.
                if (this.m_rstd != value)
                {
                    this.m_rstd = value;
                    this.BuildPanel();
                }
            }
        }

        public DDAccess DDAccess
        {
            get 
            {
                return m_oDDAccess;
            }
        }
        #endregion

        /// <summary>
        /// Replaces the selection with all items Find returns for node, passing each to
        /// EnsureVisible in turn.
        /// </summary>
        public void SelectAssociatedTables(RowsetTreeDefNode node)
        {
            foreach (DisplayPanel.ISelectable item in m_itemSelectedList)
            {
                item.Selected = false;
            }
            m_itemSelectedList.Clear();

            List<DisplayPanel.IItem> tables = Find(node);
            foreach (DisplayPanel.IItem item in tables)
            {
                item.Selected = true;
                m_itemSelectedList.Add((DisplayPanel.ISelectable)item);
                EnsureVisible(item);
            }
        }

        /// <summary>
        /// Finds, among the selected tables, the one whose Name equals strTableName exactly, and
        /// clears row selection in all selected tables. It then selects one row in that table and
        /// returns the row's SubItems[0] text, which is the row's own text, or null when no table
        /// or row matches. With bLookInOtherName the row is matched on its second column, ignoring
        /// case; otherwise it is matched by ListView key, searching sub-items too. Selected items
        /// are cast to ListView, so each must be one.
        /// </summary>
        public string SelectColumnInSelectedTables(string strTableName, string strColumnName, bool bLookInOtherName = false)
        {
            IItem itemPT = null;	//Parent table panel item
            IItem it;
            ListViewItem[] foundItems;

            string strOtherName = null;
            
            SuspendItemSelectionEvent();

            foreach (DisplayPanel.ISelectable i in this.m_itemSelectedList)
            {
                it = i as IItem;
                if (it != null)
                {
                    // If several selected items share the name, the last one is used.
                    if (it.Name == strTableName)
                    {
                        itemPT = it;
                    }
                    ((ListView)it).SelectedItems.Clear();
                }
            }

            if (itemPT != null)
            {
                if (bLookInOtherName)
                {
                    foreach (ListViewItem item in ((ListView)itemPT).Items)
                    {
                        // The first row whose second column matches wins. For example, for a row
                        // with text ID and second column CUSTOMER_ID, passing customer_id selects
                        // that row and returns ID.
                        if (String.Compare(item.SubItems[1].Text, strColumnName, true) == 0)
                        {
                            item.Selected = true;
                            strOtherName = item.SubItems[0].Text;
                            break;
                        }
                    }
                }
                else
                {
                    foundItems = ((ListView)itemPT).Items.Find(strColumnName, true);
                    if (foundItems.Length > 0)
                    {
                        foundItems[0].Selected = true;
                        strOtherName = foundItems[0].SubItems[0].Text;
                    }
                }
            }
            ResumeItemSelectionEvent();
            return strOtherName;
        }
        /// <summary>
        /// Clears row selection in every selected table, then unselects each row of the selected
        /// table named strTableName; an unknown name leaves only the first step. Item selection
        /// events are suspended for the duration.
        /// </summary>
        public void ClearSelectColumnInSelectedTables(string strTableName)
        {
            IItem itemPT = null;	//Parent table panel item
            IItem it;

            SuspendItemSelectionEvent();

            foreach (DisplayPanel.ISelectable i in this.m_itemSelectedList)
            {
                it = i as IItem;
                if (it != null)
                {
                    if (it.Name == strTableName)
                    {
                        itemPT = it;
                    }
                    ((ListView)it).SelectedItems.Clear();
                }
            }

            if (itemPT != null)
            {
                foreach (ListViewItem item in ((ListView)itemPT).Items)
                {
                    item.Selected = false;
                }
            }
            ResumeItemSelectionEvent();
        }
    }
}
