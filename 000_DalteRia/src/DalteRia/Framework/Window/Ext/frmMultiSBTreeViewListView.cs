using System;
using System.Windows.Forms;
using System.Xml;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DevComponents.DotNetBar;

namespace DalteRia.Framework.Window.Ext
{
    /// <summary>
    /// An editor window whose selection buffer is a tree of a rowset tree (its nodes open in
    /// their editors) with list nodes that fill the list below it; each search opens its results
    /// in a tab of its own beside the tree node's list.
    /// </summary>
    public class frmMultiSBTreeViewListView : frmBaseSBEditor
    {
        /// <summary>
        /// The tree and list driver of the window: the root tab lists the tree node's items, a
        /// search's results go to a new tab (CreateSelectionBuffer), and the column layout of each
        /// list is kept per rowset tree in the configuration.
        /// </summary>
        public class SCRepTreeViewListViewMultiSBEditor : TreeViewListViewSBEditor
        {
            protected TabControlSB m_tabCtrlMultiSB;
            protected UIConfigurationHelper m_configHelper;
            protected bool m_bDontSaveConf;
            private readonly TabItemSB m_tabRoot;
            private string m_strPKey;

            public SCRepTreeViewListViewMultiSBEditor(ITopSBEditor editorHolder, TreeViewRowsetTree treeView, RowsetTree rstTreeView, ListViewRowset listView, TabControlSB tabCtrlMultiSB, UIConfigurationHelper configHelper)
                : base(editorHolder, treeView, rstTreeView, listView)
            {
                m_tabCtrlMultiSB = tabCtrlMultiSB;
                m_configHelper = configHelper;
                m_tabRoot = new TabItemSB(listView, null);
                m_tabRoot.Text = "*";
                tabCtrlMultiSB.Tabs.Add(m_tabRoot);
                tabCtrlMultiSB.SelectedTab = m_tabRoot;
                tabCtrlMultiSB.SelectedTabChanged += delegate(object s, TabStripTabChangedEventArgs e) { if (!e.Cancel) OnAfterSelectedTabChanged(s, e); };
                tabCtrlMultiSB.TabItemClose += OnTabItemClose;
                listView.SetItemInfo += OnListviewSetItemInfo;
            }

            /// <summary>The list of the selected tab.</summary>
            public ListViewRowset ListviewSB
            {
                get { return m_listView; }
            }

            public TabItemSB SelectedTab
            {
                get { return m_tabCtrlMultiSB.SelectedTab as TabItemSB; }
            }

            /// <summary>True while the tab of the tree node's list is selected.</summary>
            public bool IsSBTabRoot
            {
                get { return m_tabCtrlMultiSB.SelectedTab == m_tabRoot; }
            }

            /// <summary>A new tab whose list reads the rowset tree of the current list.</summary>
            public virtual TabItemSB CreateSelectionBuffer()
            {
                return CreateSelectionBuffer(true);
            }

            /// <summary>A new tab (selected when bSelect) with its own list and rowset tree of the current list's kind.</summary>
            public TabItemSB CreateSelectionBuffer(bool bSelect)
            {
                RowsetTree rst = m_listView.Rowset == null ? null : m_listView.Rowset.RowsetTree;
                RowsetTreeDef rstDef = rst == null ? m_app.RowsetTreeDefs[RowsetTreeDefName] : rst.RowsetTreeDef;
                ListViewRowset listView = new ListViewRowset { Name = "lvSB" + m_tabCtrlMultiSB.Tabs.Count, MinColumnSize = m_listView.MinColumnSize, MaxColumnSize = m_listView.MaxColumnSize, SmallImageList = m_listView.SmallImageList, ContextMenu = m_listView.ContextMenu };
                listView.SetItemInfo += OnListviewSetItemInfo;
                TabItemSB tab = new TabItemSB(listView, rstDef.RowsetTrees.Create());
                tab.Text = rstDef.AlternateName;
                m_tabCtrlMultiSB.Tabs.Add(tab);
                if (bSelect)
                    m_tabCtrlMultiSB.SelectedTab = tab;
                return tab;
            }

            /// <summary>Another tab was selected: its list becomes the selection buffer and its item opens.</summary>
            protected virtual void OnAfterSelectedTabChanged(object sender, EventArgs e)
            {
                TabItemSB tab = SelectedTab;
                if (tab == null)
                    return;
                SaveListViewConfigV();
                ListView = tab.Listview;
                LoadListViewConfigV();
                SelectSBItem();
            }

            protected virtual void OnTabItemClose(object sender, TabStripActionEventArgs e)
            {
            }

            /// <summary>Opens the current item of the selected list (the first when none).</summary>
            protected virtual void SelectSBItem()
            {
                if (m_listView.Rowset == null)
                    return;
                if (m_listView.SelectedItem == null && m_listView.Items.Count > 0)
                    m_listView.SelectItem(0);
                else
                    OpenChildEditorV(m_listView.Rowset, false);
            }

            /// <summary>Reads again the lists of all the tabs.</summary>
            public void UpdateAllTabSB()
            {
                foreach (TabItem tab in m_tabCtrlMultiSB.Tabs)
                {
                    TabItemSB tabSB = tab as TabItemSB;
                    if (tabSB != null && tabSB.Listview.Rowset != null)
                        tabSB.Listview.Fill(tabSB.Listview.Rowset, false);
                }
            }

            /// <summary>Keeps the key of the current item (the item comes back after a rename).</summary>
            public void SaveCurrentPKey()
            {
                m_strPKey = m_listView.GetItemKey();
            }

            /// <summary>Gives the current list the column widths kept for its rowset tree.</summary>
            public void LoadListViewConfigV()
            {
                XmlNode node = ListConfigNode;
                if (node != null)
                    m_listView.LoadState(m_configHelper, node);
            }

            public void SaveListViewConfigV()
            {
                XmlNode node = ListConfigNode;
                if (node != null && !m_bDontSaveConf)
                    m_listView.SaveState(m_configHelper, node);
            }

            private XmlNode ListConfigNode
            {
                get
                {
                    if (m_configHelper == null || m_listView == null || m_listView.RowsetDef == null)
                        return null;
                    return m_configHelper.FindNodeUsingAttribute(m_configHelper.FindNode(null, "SelectionBuffers"), "List", "Name", m_listView.RowsetDef.Name, true);
                }
            }

            /// <summary>An item of a list is added: the owner may set its look.</summary>
            protected virtual void OnListviewSetItemInfo(object sender, ListViewBase.SetItemInfoEventArgs e)
            {
            }
        }

        protected ImageList imageListTreeView16x16;
        protected Panel panelTreeView;
        protected Panel panelListView;
        protected TabControlSB tabCtrlMultiSB;
        protected ListViewRowset lvSB;
        protected TreeViewSBEditor m_treeViewSBEditor;
        protected UIConfigurationHelper m_configHelper;
        private TreeViewRowsetTree m_treeView;
        private readonly Panel m_panelTabs = new Panel { Dock = DockStyle.Fill };

        public frmMultiSBTreeViewListView()
        {
            InitializeComponent();
        }

        public frmMultiSBTreeViewListView(frmBaseMain frmFather, string strSBRowsetTreeDefName)
            : base(frmFather)
        {
            InitializeComponent();
            m_configHelper = frmFather == null ? null : frmFather.ConfigHelper;
            dotNetBarManagerMain.ContainerLoadControl += OnContainerLoadControl;
        }

        protected override string BarDefinitionName
        {
            get { return "frmMultiSBTreeViewListView.dotNetBarManagerMain.xml"; }
        }

        /// <summary>The tree and the lists of the selection buffer share the window's context menu.</summary>
        protected override void OnFormLoad(object sender, EventArgs e)
        {
            lvSB.ContextMenu = BaseContextMenu;
            if (m_treeView != null)
                m_treeView.ContextMenu = BaseContextMenu;
            base.OnFormLoad(sender, e);
        }

        protected override ListViewSBEditor SBEditor
        {
            get { return m_treeViewSBEditor; }
        }

        private void OnContainerLoadControl(object sender, EventArgs e)
        {
            DockContainerItem dock = sender as DockContainerItem;
            if (dock != null && dock.Name == "dciTreeView")
                dock.Control = panelTreeView;
            else if (dock != null && dock.Name == "dciListView")
                dock.Control = panelListView;
        }

        #region Properties
        /// <summary>The tree of the selection buffer (set before RowsetTree).</summary>
        public TreeViewRowsetTree TreeView
        {
            get { return m_treeView; }
            set
            {
                if (m_treeView != null)
                    panelTreeView.Controls.Remove(m_treeView);
                m_treeView = value;
                if (m_treeView != null)
                {
                    m_treeView.Dock = DockStyle.Fill;
                    panelTreeView.Controls.Add(m_treeView);
                }
            }
        }

        /// <summary>The rowset tree the tree shows; its driver is made then (CreateSCTreeViewSBEditorP).</summary>
        public RowsetTree RowsetTree
        {
            get { return m_treeView == null ? null : m_treeView.RowsetTree; }
            set
            {
                m_treeViewSBEditor = CreateSCTreeViewSBEditorP(this, m_treeView, value);
                m_treeViewSBEditor.BeforeSearchMethodExecute += OnBeforeSearchMethodExecute;
                m_treeView.RowsetTree = value;
            }
        }

        public TreeViewSBEditor BaseSBEditor
        {
            get { return m_treeViewSBEditor; }
        }

        public SCRepTreeViewListViewMultiSBEditor SCTreeViewSBEditor
        {
            get { return m_treeViewSBEditor as SCRepTreeViewListViewMultiSBEditor; }
        }

        public Bar TreeViewBar
        {
            get { return dotNetBarManagerMain.Bars["barTreeView"]; }
        }

        public Bar ListViewBar
        {
            get { return dotNetBarManagerMain.Bars["barListView"]; }
        }

        private bool m_bDirectSearchVisible = true;

        /// <summary>The direct search tool is shown.</summary>
        public virtual bool DirectSearchVisible
        {
            get { return m_bDirectSearchVisible; }
            set
            {
                m_bDirectSearchVisible = value;
                m_cmdHolder.SetCmdState("DirectSearch", value ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_HIDDEN);
            }
        }
        #endregion

        protected virtual TreeViewSBEditor CreateSCTreeViewSBEditorP(ITopSBEditor editorHolder, TreeViewRowsetTree treeView, RowsetTree rst)
        {
            return new SCRepTreeViewListViewMultiSBEditor(editorHolder, treeView, rst, lvSB, tabCtrlMultiSB, m_configHelper);
        }

        /// <summary>A tree node was chosen: the direct search is offered on list nodes, and the node's path shows in the status bar.</summary>
        protected void AfterNodeSelected(object sender, TreeViewEventArgs e)
        {
            DirectSearchVisible = e.Node is TreeViewListViewSBEditor.TreeNodeListView;
            statusBarPanel1.Text = e.Node == null ? string.Empty : e.Node.FullPath;
        }

        /// <summary>Leaves the current item (see frmSBChildEditor.CloseRow); true when it is left.</summary>
        public bool CloseRow()
        {
            return m_treeViewSBEditor == null || m_treeViewSBEditor.CurrentEditor == null || m_treeViewSBEditor.CurrentEditor.CloseRow();
        }

        /// <summary>Starts a new item of a kind (a definition of the tree) under the selected node.</summary>
        public void CreateChildItem(RowsetDef rowsetDef)
        {
            RowsetTree rst = RowsetTree;
            if (rst == null || !CloseRow())
                return;
            foreach (RowsetTreeDefNode node in AllNodes(rst.RowsetTreeDef.Nodes))
            {
                if (node.RowsetDef != rowsetDef)
                    continue;
                Rowset rs = rst.GetCurrentRowset(node);
                if (rs == null)
                    return;
                m_treeViewSBEditor.OpenChildEditorV(rs, true);
                if (m_treeViewSBEditor.CurrentEditor != null)
                    m_treeViewSBEditor.CurrentEditor.OpenB(OpenItemModeE.ITEM_OPEN_MODE_INSERT_START);
                return;
            }
        }

        private static System.Collections.Generic.IEnumerable<RowsetTreeDefNode> AllNodes(RowsetTreeDefNodes nodes)
        {
            foreach (RowsetTreeDefNode node in nodes)
            {
                yield return node;
                foreach (RowsetTreeDefNode child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        #region Searches and filter
        /// <summary>A search's results go to a new tab of the list.</summary>
        protected override void ExecuteSearchMethod(int iSearchMethodIndex, string strWhereClause, string strJoinClause)
        {
            SCRepTreeViewListViewMultiSBEditor sb = SCTreeViewSBEditor;
            TreeViewListViewSBEditor.TreeNodeListView node = TreeView.SelectedNode as TreeViewListViewSBEditor.TreeNodeListView;
            if (sb == null || node == null)
            {
                base.ExecuteSearchMethod(iSearchMethodIndex, strWhereClause, strJoinClause);
                return;
            }
            if (SearchMethods == null)
                LoadSearchMethods();
            if (iSearchMethodIndex == 0)
            {
                DirectSearchMethod method = (DirectSearchMethod)SearchMethods[0];
                method.WhereClause = strWhereClause;
                method.JoinClause = strJoinClause;
            }
            NextSearchMethodIndex = iSearchMethodIndex;
            sb.CreateSelectionBuffer();
            sb.FillListViewV(node, null);
            DisplayFilter(sb.SelectedTab);
        }

        /// <summary>The tree is read again (with the window's filter).</summary>
        protected override void FillSelectionBuffer()
        {
            SetFilter(m_filterMain);
        }

        /// <summary>The tree is read again through the filter.</summary>
        protected override void SetFilter(ISBFilter filter)
        {
            RowsetTree rst = RowsetTree;
            if (rst == null || !CloseRow())
                return;
            string strKey = TreeView.GetCurrentlySelectedNodeFullKey();
            if (filter != null)
                filter.ReadRowsetTreeUsingFilterV(rst, string.Empty);
            else
                rst.ReadFromDb();
            TreeView.Refresh(strKey);
        }

        /// <summary>The list bar's caption tells how the tab's list was read.</summary>
        protected virtual void DisplayFilter(TabItemSB tabItem)
        {
            Bar bar = ListViewBar;
            if (bar == null)
                return;
            string strCaption = m_app.GetAtomText("txtListViewTitle", AtomType.Message);
            if (tabItem != null && tabItem.Tag != null)
                strCaption += ": " + tabItem.Tag;
            bar.Text = strCaption;
        }

        protected virtual void OnSelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
        }

        /// <summary>Items may be dragged from the list and the tree (bEnable).</summary>
        public virtual void SetDragAndDropState(bool bEnable)
        {
            if (TreeView != null)
                TreeView.AllowDrop = bEnable;
        }
        #endregion

        private void InitializeComponent()
        {
            this.imageListTreeView16x16 = new ImageList(this.components);
            this.panelTreeView = new Panel();
            this.panelListView = new Panel();
            this.tabCtrlMultiSB = new TabControlSB();
            this.lvSB = new ListViewRowset();
            this.panelTreeView.Name = "panelTreeView";
            this.panelTreeView.Dock = DockStyle.Fill;
            this.panelListView.Name = "panelListView";
            this.panelListView.Dock = DockStyle.Fill;
            this.lvSB.Name = "lvSB";
            this.lvSB.KeySearch = true;
            this.tabCtrlMultiSB.Name = "tabCtrlMultiSB";
            this.tabCtrlMultiSB.ContentPanel = m_panelTabs;
            // the window hears of the tab changes once its tree driver stands (not of the root tab's first selection)
            this.tabCtrlMultiSB.SelectedTabChanged += delegate(object s, TabStripTabChangedEventArgs e) { if (m_treeViewSBEditor != null) OnSelectedTabChanged(s, e); };
            this.panelListView.Controls.Add(m_panelTabs);
            this.panelListView.Controls.Add(this.tabCtrlMultiSB);
            this.Name = "frmMultiSBTreeViewListView";
        }
    }
}
