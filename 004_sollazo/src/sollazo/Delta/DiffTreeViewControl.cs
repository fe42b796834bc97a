using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

namespace sollazo.Delta
{
    /// <summary>
    /// One side of the delta report: the tree of the differences of one source. The report links
    /// two of them (source 1 and source 2), built node for node alike, so that a selection or an
    /// expansion on one side follows on the other.
    /// </summary>
    public class DiffTreeViewControl : TreeView
    {
        /// <summary>
        /// Raised when a difference is double-clicked; subscribers receive its delta node.
        /// </summary>
        public event EventHandler<DeltaNodeDoubleClickedEventArgs> DeltaNodeDoubleClickedEvent;

        private DeltaObject m_deltaObj = null;
        private DiffTreeViewControl m_trvLinked = null;
        private bool m_bIsSource1 = true;
        private bool m_bSyncing = false;
        private string[] m_arrStateText = new string[] { "Identical", "Exists only in source 1", "Exists only in source 2", "Different", "Equivalent" };

        /// <summary>
        /// Image 0 is the folder, then one image for each difference type, in the order of
        /// DeltaObject.DiffTypeE, in the colours of the delta options.
        /// </summary>
        public DiffTreeViewControl()
        {
            this.ImageList = new ImageList();
            this.FillImageList();
        }

        public DeltaObject DeltaObj
        {
            get { return m_deltaObj; }
            set { m_deltaObj = value; }
        }

        /// <summary>
        /// True for the tree of source 1, the first one given to LinkDiffTreeView.
        /// </summary>
        public bool IsSource1
        {
            get { return m_bIsSource1; }
        }

        /// <summary>
        /// Selects a node here and the node at the same place in the linked tree.
        /// </summary>
        public TreeNode SelectedNodeSync
        {
            get { return this.SelectedNode; }
            set
            {
                this.SelectedNode = value;
                if (m_trvLinked != null)
                {
                    m_trvLinked.SelectedNode = value == null ? null : m_trvLinked.FindSameNode(value);
                }
            }
        }

        public static void LinkDiffTreeView(DiffTreeViewControl trvSrc1, DiffTreeViewControl trvSrc2)
        {
            trvSrc1.m_trvLinked = trvSrc2;
            trvSrc2.m_trvLinked = trvSrc1;
            trvSrc1.m_bIsSource1 = true;
            trvSrc2.m_bIsSource1 = false;
        }

        /// <summary>
        /// The names of the difference types shown in the tooltips, the items the detail form reads.
        /// </summary>
        public void TranslateText(ControlTextTranslator translator)
        {
            m_arrStateText = new string[] { translator.GetItemText("DiffTypeSame", "Text"), translator.GetItemText("DiffTypeExistInSrc1Only", "Text"),
                translator.GetItemText("DiffTypeExistInSrc2Only", "Text"), translator.GetItemText("DiffTypeModified", "Text"), translator.GetItemText("DiffTypeEquivalent", "Text") };
        }

        /// <summary>
        /// A folder node, found again by its name as key.
        /// </summary>
        public TreeNode AddFolder(TreeNodeCollection nodes, string strFolderName)
        {
            return nodes.Add(strFolderName, strFolderName, 0, 0);
        }

        /// <summary>
        /// The node of a difference: the text this side's tag gives (the delta object sets one for
        /// module lists), else this side's key values.
        /// </summary>
        public TreeNode Add(TreeNodeCollection nodes, DeltaObject.DeltaNode nodeDelta, bool bRoot)
        {
            DeltaObject.PrimaryKeyItem pkItem = nodeDelta.PrimaryKeyItem;
            object objTag = m_bIsSource1 ? pkItem.m_objTag1 : pkItem.m_objTag2;
            if (!m_bIsSource1 && pkItem is DeltaObject.DoublePrimaryKeyItem)
            {
                pkItem = ((DeltaObject.DoublePrimaryKeyItem)pkItem).SecondPrimaryKeyItem;
            }

            TreeNodeDelta node = new TreeNodeDelta(nodeDelta, objTag != null ? objTag.ToString() : string.Join(", ", pkItem.ToArray()));
            this.SetNodeLook(node);
            nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Applies the colours of the delta options again to these nodes and those under them.
        /// </summary>
        public void RefreshNodes(TreeNodeCollection nodes)
        {
            if (nodes == this.Nodes)
            {
                this.FillImageList();
            }
            foreach (TreeNode node in nodes)
            {
                if (node is TreeNodeDelta)
                {
                    this.SetNodeLook((TreeNodeDelta)node);
                }
                this.RefreshNodes(node.Nodes);
            }
        }

        public TreeNodeDelta FindNextNode(DeltaObject.DeltaNode nodeDelta)
        {
            return this.FindDifference(nodeDelta, 1);
        }

        public TreeNodeDelta FindPreviousNode(DeltaObject.DeltaNode nodeDelta)
        {
            return this.FindDifference(nodeDelta, -1);
        }

        public Icon GetIconFromDeltaNode(DeltaObject.DeltaNode nodeDelta)
        {
            return Icon.FromHandle(((Bitmap)this.ImageList.Images[1 + (int)nodeDelta.DifferenceType]).GetHicon());
        }

        #region Private methods

        private void FillImageList()
        {
            Color[] arrColors = new Color[] { SystemColors.ControlDark, SystemColors.WindowText, Properties.Settings.Default.ColorExistInSrc1Only,
                Properties.Settings.Default.ColorExistInSrc2Only, Properties.Settings.Default.ColorDifferent, Properties.Settings.Default.ColorEquivalent };

            this.ImageList.Images.Clear();
            foreach (Color color in arrColors)
            {
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.FillRectangle(new SolidBrush(color), 3, 3, 10, 10);
                }
                this.ImageList.Images.Add(bmp);
            }
        }

        private Color GetColor(DeltaObject.DiffTypeE eDiffType)
        {
            switch (eDiffType)
            {
                case DeltaObject.DiffTypeE.DTE_Source1Only: return Properties.Settings.Default.ColorExistInSrc1Only;
                case DeltaObject.DiffTypeE.DTE_Source2Only: return Properties.Settings.Default.ColorExistInSrc2Only;
                case DeltaObject.DiffTypeE.DTE_Modified: return Properties.Settings.Default.ColorDifferent;
                case DeltaObject.DiffTypeE.DTE_Equivalent: return Properties.Settings.Default.ColorEquivalent;
                default: return SystemColors.WindowText;
            }
        }

        private void SetNodeLook(TreeNodeDelta node)
        {
            DeltaObject.DiffTypeE eDiffType = node.NodeDelta.DifferenceType;
            node.ForeColor = this.GetColor(eDiffType);
            node.ImageIndex = node.SelectedImageIndex = 1 + (int)eDiffType;
            node.ToolTipText = node.NodeDelta.PrimaryKeyItem.m_strRowsetDefName + "\n" + node.Text + "\n" + m_arrStateText[(int)eDiffType];
        }

        /// <summary>
        /// The index path of a node from the top of its tree.
        /// </summary>
        private TreeNode FindSameNode(TreeNode node)
        {
            if (node.Parent == null)
            {
                return node.Index < this.Nodes.Count ? this.Nodes[node.Index] : null;
            }
            TreeNode nodeFather = this.FindSameNode(node.Parent);
            return (nodeFather != null && node.Index < nodeFather.Nodes.Count) ? nodeFather.Nodes[node.Index] : null;
        }

        /// <summary>
        /// The nearest difference before or after the node of nodeDelta, in the order the tree shows
        /// its nodes; the nodes that only lead to a difference are passed over.
        /// </summary>
        private TreeNodeDelta FindDifference(DeltaObject.DeltaNode nodeDelta, int iStep)
        {
            System.Collections.Generic.List<TreeNodeDelta> lstNodes = new System.Collections.Generic.List<TreeNodeDelta>();
            this.ListNodes(this.Nodes, lstNodes);
            int iPos = lstNodes.FindIndex(n => n.NodeDelta == nodeDelta);
            if (iPos < 0)
            {
                return null;
            }
            for (int i = iPos + iStep; i >= 0 && i < lstNodes.Count; i += iStep)
            {
                if (lstNodes[i].NodeDelta.DifferenceType != DeltaObject.DiffTypeE.DTE_Same)
                {
                    return lstNodes[i];
                }
            }
            return null;
        }

        private void ListNodes(TreeNodeCollection nodes, System.Collections.Generic.List<TreeNodeDelta> lstNodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node is TreeNodeDelta)
                {
                    lstNodes.Add((TreeNodeDelta)node);
                }
                this.ListNodes(node.Nodes, lstNodes);
            }
        }

        #endregion

        #region Control Events

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (!m_bSyncing && m_trvLinked != null && e.Action != TreeViewAction.Unknown)
            {
                m_bSyncing = true;
                m_trvLinked.SelectedNode = m_trvLinked.FindSameNode(e.Node);
                m_bSyncing = false;
            }
            base.OnAfterSelect(e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            TreeNode node = m_trvLinked == null ? null : m_trvLinked.FindSameNode(e.Node);
            if (node != null && !node.IsExpanded)
            {
                node.Expand();
            }
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            TreeNode node = m_trvLinked == null ? null : m_trvLinked.FindSameNode(e.Node);
            if (node != null && node.IsExpanded)
            {
                node.Collapse();
            }
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            EventHandler<DeltaNodeDoubleClickedEventArgs> handler = DeltaNodeDoubleClickedEvent;
            if (handler != null && e.Node is TreeNodeDelta)
            {
                handler(this, new DeltaNodeDoubleClickedEventArgs(((TreeNodeDelta)e.Node).NodeDelta));
            }
        }

        #endregion

        #region Support class

        /// <summary>
        /// The tree node of one difference.
        /// </summary>
        public class TreeNodeDelta : TreeNode
        {
            private DeltaObject.DeltaNode m_nodeDelta;

            public TreeNodeDelta(DeltaObject.DeltaNode nodeDelta, string strText) : base(strText)
            {
                m_nodeDelta = nodeDelta;
            }

            public DeltaObject.DeltaNode NodeDelta
            {
                get { return m_nodeDelta; }
            }
        }

        /// <summary>
        /// Carries the delta node that was double-clicked.
        /// </summary>
        public class DeltaNodeDoubleClickedEventArgs : EventArgs
        {
            private DeltaObject.DeltaNode m_nodeDelta;

            public DeltaNodeDoubleClickedEventArgs(DeltaObject.DeltaNode nodeDelta)
            {
                m_nodeDelta = nodeDelta;
            }

            public DeltaObject.DeltaNode Node
            {
                get { return m_nodeDelta; }
            }
        }

        #endregion
    }
}
