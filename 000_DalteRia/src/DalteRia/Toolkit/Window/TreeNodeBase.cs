using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A node of a rowset tree view whose children are made when it is first opened
    /// (ReadChildren); NodeType tells the kind of node to its owner.
    /// </summary>
    public class TreeNodeBase : TreeNode
    {
        private bool m_bChildrenRead;

        public TreeNodeBase(TreeViewRowsetTree treeFather, string strText, int iNodeType, int iImageIndex, int iSelectedImageIndex)
            : base(strText, iImageIndex, iSelectedImageIndex)
        {
            TreeFather = treeFather;
            NodeType = iNodeType;
        }

        public TreeViewRowsetTree TreeFather { get; private set; }

        public int NodeType { get; private set; }

        /// <summary>True once the children were made (a node not opened yet holds a placeholder).</summary>
        public bool IsChildrenRead
        {
            get { return m_bChildrenRead; }
            set { m_bChildrenRead = value; }
        }

        /// <summary>Makes the children: the tree adds its own first (OnBeforeChildRead), then those of the node's kind.</summary>
        public void ReadChildren()
        {
            if (m_bChildrenRead)
                return;
            m_bChildrenRead = true;
            Nodes.Clear();
            if (TreeFather != null)
                TreeFather.OnBeforeChildRead(new TreeViewRowsetTree.BeforeChildReadEventArgs(this));
            AddChildren();
        }

        protected virtual void AddChildren()
        {
        }

        /// <summary>Shows the node can be opened before its children are made.</summary>
        protected void AddPlaceholder()
        {
            if (!m_bChildrenRead && Nodes.Count == 0)
                Nodes.Add(new TreeNode());
        }
    }
}
