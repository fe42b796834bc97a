using System;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A node standing for a line of a rowset of a rowset tree: its text is the line's first
    /// visible field; its children are the lines of the child rowsets under that line.
    /// </summary>
    public class TreeNodeRowset : TreeNodeBase
    {
        /// <summary>Makes the nodes of the child lines (none given: TreeNodeRowset nodes).</summary>
        public interface IRowsetChildNodeFactory
        {
            TreeNode CreateChildNode(TreeViewRowsetTree treeFather, Rowset rs, int iLine);
        }

        private readonly IRowsetChildNodeFactory m_childNodeFactory;

        public TreeNodeRowset(TreeViewRowsetTree treeFather, Rowset rs, int iLine, IRowsetChildNodeFactory childNodeFactory)
            : base(treeFather, string.Empty, 0, 0, 0)
        {
            Rowset = rs;
            LineBookmark = rs.LineBookmark(iLine);
            m_childNodeFactory = childNodeFactory;
            SetNodeInfo();
            // the tree may add nodes of its own under any line (OnBeforeChildRead)
            AddPlaceholder();
        }

        public Rowset Rowset { get; private set; }

        /// <summary>The line the node stands for.</summary>
        public IntPtr LineBookmark { get; private set; }

        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        /// <summary>The node's text from its line, then what the tree adds (OnSetNodeInfo).</summary>
        public void SetNodeInfo()
        {
            int iLine = Rowset.LineFromBookmark(LineBookmark);
            foreach (FieldDef fd in Rowset.RowsetDef.FieldDefs)
            {
                if (fd.IsVisible)
                {
                    Text = iLine < 0 ? string.Empty : Rowset.Fields[fd.Name].GetValue(iLine, true) ?? string.Empty;
                    break;
                }
            }
            if (TreeFather != null)
                TreeFather.OnSetNodeInfo(new TreeViewRowsetTree.SetNodeInfoEventArgs(this));
        }

        /// <summary>The lines of the child rowsets under the node's line.</summary>
        protected override void AddChildren()
        {
            int iLine = Rowset.LineFromBookmark(LineBookmark);
            if (iLine < 0 || Rowset.Node == null)
                return;
            Rowset.SelectLine(iLine, true, false);
            foreach (RowsetTreeDefNode node in Rowset.Node.Nodes)
            {
                Rowset rsChild = Rowset.GetChildRowset(node);
                // the lines of a line the tree's read did not reach (made or read again since) are read now
                if (rsChild != null && !rsChild.m_bRead)
                    rsChild.ReadFromDb();
                if (rsChild != null)
                    TreeFather.AddRowsetNodes(Nodes, rsChild, m_childNodeFactory);
            }
            // the current lines follow the selected node again, not the node opened
            SelectLines(TreeFather.SelectedNode);
        }

        /// <summary>The lines of a node and of the nodes above it become current.</summary>
        private static void SelectLines(TreeNode node)
        {
            if (node == null)
                return;
            SelectLines(node.Parent);
            TreeNodeRowset nodeRowset = node as TreeNodeRowset;
            int iLine = nodeRowset == null ? -1 : nodeRowset.Rowset.LineFromBookmark(nodeRowset.LineBookmark);
            if (iLine >= 0)
                nodeRowset.Rowset.SelectLine(iLine, true, false);
        }
    }
}
