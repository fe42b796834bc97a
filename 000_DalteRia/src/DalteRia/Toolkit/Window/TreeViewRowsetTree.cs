using System;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A tree of the lines of a rowset tree: a node per line of the root rowset, and under each
    /// node the lines of the child rowsets under its line, made when the node is first opened.
    /// The owner may add its own nodes (OnBeforeChildRead), fix a line before its node is made
    /// (OnBeforeNodeCreated) and set each node's look (OnSetNodeInfo).
    /// </summary>
    public class TreeViewRowsetTree : TreeView
    {
        public class BeforeChildReadEventArgs : EventArgs
        {
            public BeforeChildReadEventArgs(TreeNode node)
            {
                Node = node;
            }

            public TreeNode Node { get; private set; }
        }

        public class BeforeNodeCreatedEventArgs : EventArgs
        {
            public BeforeNodeCreatedEventArgs(Rowset rs, int iLine)
            {
                Rowset = rs;
                LineIndex = iLine;
            }

            public Rowset Rowset { get; private set; }
            public int LineIndex { get; private set; }
        }

        public class SetNodeInfoEventArgs : EventArgs
        {
            public SetNodeInfoEventArgs(TreeNode node)
            {
                Node = node;
            }

            public TreeNode Node { get; private set; }
        }

        /// <summary>True while the tree selects or fills on its own (not a user's choice).</summary>
        protected bool m_bFilling;
        private RowsetTree m_rowsetTree;

        public TreeViewRowsetTree()
        {
            HideSelection = false;
            ShowNodeToolTips = true;
        }

        public ToolTip ToolTip { get; set; }

        public UIConfigurationHelper ConfigurationHelper { get; set; }

        /// <summary>The rowset tree shown; its root lines become the first nodes.</summary>
        public RowsetTree RowsetTree
        {
            get { return m_rowsetTree; }
            set
            {
                m_rowsetTree = value;
                Fill();
            }
        }

        /// <summary>Makes the root nodes again.</summary>
        public void Fill()
        {
            m_bFilling = true;
            try
            {
                BeginUpdate();
                Nodes.Clear();
                if (m_rowsetTree != null && m_rowsetTree.RootRowset != null)
                    AddRowsetNodes(Nodes, m_rowsetTree.RootRowset, null);
                EndUpdate();
            }
            finally
            {
                m_bFilling = false;
            }
        }

        /// <summary>Adds a node for each line of a rowset (not deleted).</summary>
        internal void AddRowsetNodes(TreeNodeCollection nodes, Rowset rs, TreeNodeRowset.IRowsetChildNodeFactory factory)
        {
            for (int iLine = 0; iLine < rs.LineCount; iLine++)
            {
                if (rs.ThisLineState(iLine) == LineState.LineStateDeleted)
                    continue;
                OnBeforeNodeCreated(new BeforeNodeCreatedEventArgs(rs, iLine));
                nodes.Add(factory == null ? new TreeNodeRowset(this, rs, iLine, null) : factory.CreateChildNode(this, rs, iLine));
            }
        }

        /// <summary>A selection the tree makes on its own (m_bFilling) is not reported to the select handlers.</summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (!m_bFilling)
                base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (!m_bFilling)
                base.OnAfterSelect(e);
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            TreeNodeBase node = e.Node as TreeNodeBase;
            if (node != null && !node.IsChildrenRead)
                node.ReadChildren();
            base.OnBeforeExpand(e);
        }

        public virtual void OnBeforeChildRead(BeforeChildReadEventArgs e)
        {
        }

        public virtual void OnBeforeNodeCreated(BeforeNodeCreatedEventArgs e)
        {
        }

        public virtual void OnSetNodeInfo(SetNodeInfoEventArgs e)
        {
        }

        /// <summary>The path of the selected node ("" when none).</summary>
        public string GetCurrentlySelectedNodeFullKey()
        {
            return SelectedNode == null ? string.Empty : SelectedNode.FullPath;
        }

        /// <summary>Makes the nodes again from the rowset tree and selects the node of that path again.</summary>
        public void Refresh(string strFullKey)
        {
            Fill();
            if (string.IsNullOrEmpty(strFullKey))
                return;
            string[] arrParts = strFullKey.Split(new string[] { PathSeparator }, StringSplitOptions.None);
            TreeNodeCollection nodes = Nodes;
            TreeNode found = null;
            foreach (string strPart in arrParts)
            {
                TreeNode next = null;
                foreach (TreeNode node in nodes)
                {
                    if (node.Text == strPart)
                    {
                        next = node;
                        break;
                    }
                }
                if (next == null)
                    break;
                found = next;
                if (found is TreeNodeBase)
                    ((TreeNodeBase)found).ReadChildren();
                nodes = found.Nodes;
            }
            if (found != null)
                SelectedNode = found;
        }
    }
}
