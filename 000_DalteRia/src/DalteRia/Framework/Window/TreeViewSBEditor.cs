using System;
using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// Drives a selection buffer shown as a tree of a rowset tree's lines: the line of the node
    /// chosen opens in the child editor of its kind; leaving a node first lets the editor close
    /// its item.
    /// </summary>
    public class TreeViewSBEditor : ListViewSBEditor
    {
        private readonly TreeViewRowsetTree m_treeView;
        private readonly RowsetTree m_rowsetTree;
        private bool m_bSyncing;

        public TreeViewSBEditor(ITopSBEditor editorHolder, TreeViewRowsetTree treeView, RowsetTree rst)
            : base(editorHolder, null, rst == null ? null : rst.RowsetTreeDef.Name, null, null)
        {
            m_treeView = treeView;
            m_rowsetTree = rst;
            m_treeView.BeforeSelect += OnTreeBeforeSelect;
            m_treeView.AfterSelect += OnTreeAfterSelect;
        }

        public TreeViewRowsetTree TreeView
        {
            get { return m_treeView; }
        }

        public RowsetTree RowsetTree
        {
            get { return m_rowsetTree; }
        }

        private void OnTreeBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_bSyncing)
                return;
            if (CurrentEditor != null && !CurrentEditor.CloseRow())
                e.Cancel = true;
        }

        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!m_bSyncing)
                OnTreeNodeSelected(e.Node);
        }

        /// <summary>
        /// After a save: an item of the tree's rowset tree shows in its node (a new line gets one,
        /// under the node of its father line), which becomes the selected node without opening
        /// the item again; an item of a list refreshes the list.
        /// </summary>
        public override void RefreshList()
        {
            Rowset rs = CurrentEditor == null ? null : CurrentEditor.SelectionBufferRowset;
            if (rs == null || rs.RowsetTree != m_rowsetTree || rs.CurrentLine < 0)
            {
                if (ListView != null)
                    base.RefreshList();
                return;
            }
            IntPtr bookmark = rs.LineBookmark(rs.CurrentLine);
            TreeNodeRowset node = FindNode(m_treeView.Nodes, rs, bookmark);
            if (node == null && rs == m_rowsetTree.RootRowset)
            {
                m_treeView.OnBeforeNodeCreated(new TreeViewRowsetTree.BeforeNodeCreatedEventArgs(rs, rs.CurrentLine));
                node = new TreeNodeRowset(m_treeView, rs, rs.CurrentLine, null);
                m_treeView.Nodes.Add(node);
            }
            else if (node == null)
            {
                TreeNode father = m_treeView.SelectedNode;
                while (father != null && !(father is TreeNodeRowset && ((TreeNodeRowset)father).Rowset.Node == rs.Node.Parent))
                    father = father.Parent;
                if (father == null)
                    return;
                ((TreeNodeRowset)father).IsChildrenRead = false;
                ((TreeNodeRowset)father).ReadChildren();
                node = FindNode(father.Nodes, rs, bookmark);
            }
            else
                node.SetNodeInfo();
            if (node == null)
                return;
            m_bSyncing = true;
            try
            {
                m_treeView.SelectedNode = node;
            }
            finally
            {
                m_bSyncing = false;
            }
        }

        private static TreeNodeRowset FindNode(TreeNodeCollection nodes, Rowset rs, IntPtr bookmark)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNodeRowset nodeRowset = node as TreeNodeRowset;
                if (nodeRowset != null && nodeRowset.Rowset == rs && nodeRowset.LineBookmark == bookmark)
                    return nodeRowset;
                TreeNodeRowset found = FindNode(node.Nodes, rs, bookmark);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// A new item takes the keys of the lines of the rowset nodes from the selected node up (the
        /// nearest first): the selected node's own line when it is of another kind (the father of
        /// a child item made under it), those above it when it is of the item's kind.
        /// </summary>
        public override void SetPrimaryKey(Rowset rs)
        {
            base.SetPrimaryKey(rs);
            System.Collections.Generic.List<string> lstSet = new System.Collections.Generic.List<string>();
            for (TreeNode parent = m_treeView.SelectedNode; parent != null; parent = parent.Parent)
            {
                TreeNodeRowset nodeRowset = parent as TreeNodeRowset;
                int iLine = nodeRowset == null || nodeRowset.Rowset.RowsetDef == rs.RowsetDef ? -1 : nodeRowset.Rowset.LineFromBookmark(nodeRowset.LineBookmark);
                if (iLine < 0)
                    continue;
                foreach (Field f in nodeRowset.Rowset.Fields)
                {
                    if (!f.FieldDef.IsPrimaryKey || lstSet.Contains(f.Name))
                        continue;
                    lstSet.Add(f.Name);
                    SetPrimaryKeyFieldV(rs, f.Name, f.GetValue(iLine, false));
                }
            }
        }

        /// <summary>The line of a rowset node becomes current and opens in its editor.</summary>
        protected virtual void OnTreeNodeSelected(TreeNode node)
        {
            TreeNodeRowset nodeRowset = node as TreeNodeRowset;
            if (nodeRowset == null)
                return;
            Rowset rs = nodeRowset.Rowset;
            int iLine = rs.LineFromBookmark(nodeRowset.LineBookmark);
            if (iLine < 0)
                return;
            rs.SelectLine(iLine, true, false);
            OpenChildEditorV(rs, false);
        }
    }
}
