using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// A tree selection buffer whose list nodes (TreeNodeListView) stand for lists: choosing one
    /// fills the list with the items of its rowset tree under the father node's line, read
    /// through the node's filter; the list's current item opens in its editor.
    /// </summary>
    public class TreeViewListViewSBEditor : TreeViewSBEditor
    {
        /// <summary>A tree node standing for the list of a selection buffer rowset tree under its father line.</summary>
        public class TreeNodeListView : TreeNodeBase
        {
            private SBFilter m_filter;

            public TreeNodeListView(TreeViewRowsetTree treeFather, string strText, int iNodeType, int iImageIndex, int iSelectedImageIndex, string strSBRstdName, TreeNodeRowset.IRowsetChildNodeFactory childNodeFactory)
                : base(treeFather, strText, iNodeType, iImageIndex, iSelectedImageIndex)
            {
                SelectionBufferRowsetTreeName = strSBRstdName;
                IsChildrenRead = true;
            }

            public string SelectionBufferRowsetTreeName { get; private set; }

            /// <summary>The list's filter, made the first time it is asked.</summary>
            public SBFilter Filter
            {
                get
                {
                    if (m_filter == null)
                    {
                        Application app = Application.GetApplication();
                        RowsetTreeDef rstDef = app == null ? null : app.RowsetTreeDefs[SelectionBufferRowsetTreeName];
                        m_filter = CreateFilter(rstDef == null ? null : rstDef.Nodes[0].RowsetDef);
                    }
                    return m_filter;
                }
            }

            /// <summary>The filter of the list: on the list's own definition.</summary>
            protected virtual SBFilter CreateFilter(RowsetDef rsdParam)
            {
                return new SBFilter(rsdParam, false);
            }
        }

        public TreeViewListViewSBEditor(ITopSBEditor editorHolder, TreeViewRowsetTree treeView, RowsetTree rst, ListViewRowset listView)
            : base(editorHolder, treeView, rst)
        {
            ListView = listView;
        }

        protected override void OnTreeNodeSelected(TreeNode node)
        {
            if (node is TreeNodeListView)
                FillListViewV((TreeNodeListView)node, null);
            else
                base.OnTreeNodeSelected(node);
        }

        /// <summary>
        /// Fills the list with the items of the node's rowset tree under the nearest rowset node
        /// above it, through the node's filter; the item of that key (else the first) is selected.
        /// </summary>
        public virtual void FillListViewV(TreeNodeListView node, string strItemKey)
        {
            RowsetTreeDef rstDef = m_app.RowsetTreeDefs[node.SelectionBufferRowsetTreeName];
            if (rstDef == null)
                return;
            RowsetTree rst = rstDef.RowsetTrees.Count == 0 ? rstDef.RowsetTrees.Create() : rstDef.RowsetTrees[0];
            string strWhere = string.Empty;
            TreeNode parent = node.Parent;
            while (parent != null && !(parent is TreeNodeRowset))
                parent = parent.Parent;
            TreeNodeRowset nodeRowset = parent as TreeNodeRowset;
            if (nodeRowset != null)
            {
                nodeRowset.Rowset.SelectLine(nodeRowset.Rowset.LineFromBookmark(nodeRowset.LineBookmark), false, false);
                RowsetTreeDefHandlerForSelectionBuffer.BuildWhereClause(rstDef.Nodes[0].RowsetDef.TableName, nodeRowset.Rowset, ref strWhere);
            }
            node.Filter.ReadRowsetTreeUsingFilterV(rst, strWhere);
            m_listView.RowsetDef = rst.RootRowset.RowsetDef;
            m_listView.Fill(rst.RootRowset, false);
            if (m_listView.Items.Count == 0)
                OpenChildEditorV(rst.RootRowset, true);
            else if (!m_listView.SelectItemFromKey(strItemKey))
                m_listView.SelectItem(0);
        }
    }
}
