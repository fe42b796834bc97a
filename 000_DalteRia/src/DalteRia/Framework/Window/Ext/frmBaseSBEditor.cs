using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DevComponents.DotNetBar;

namespace DalteRia.Framework.Window.Ext
{
    /// <summary>
    /// An editor window built on a selection buffer: its menus and tool bars (DotNetBar, from its
    /// layout file), its commands, a panel where the child editor of the current item shows, a
    /// status bar and an error provider. The item commands (new, duplicate, delete, save) and the
    /// field commands act on the current child editor.
    /// </summary>
    public class frmBaseSBEditor : frmEditor, ITopSBEditor, ISelectionBufferUI
    {
        protected IContainer components;
        protected DotNetBarManager dotNetBarManagerMain;
        protected DockSite barTopDockSite;
        protected DockSite barBottomDockSite;
        protected DockSite barLeftDockSite;
        protected DockSite barRightDockSite;
        protected ImageList imageList16x16;
        protected ImageList imageList32X32;
        public StatusBar mainStatusBar;
        protected StatusBarPanel statusBarPanel1;
        protected Panel panel1;
        private Panel m_childPanel;
        private ContextMenuBar m_ctxMenu;
        private FldErrorProvider m_errorProvider;
        public SCBarCmdHolder m_cmdHolder = new SCBarCmdHolder();
        private ControlTextTranslator m_translator;
        private ISBChildEditorFactory m_factory;
        private FieldDef m_searchField;
        private string m_strSearchValue;
        private bool m_bMenuInit;
        protected ISBFilterUI m_filterMain;

        public frmBaseSBEditor()
        {
            InitializeComponent();
        }

        public frmBaseSBEditor(frmBaseMain frmFather)
            : base(frmFather)
        {
            InitializeComponent();
            // the main window's texts until the subclass names its own (CreateControlTextTranslator)
            if (m_app != null)
                m_translator = new BarControlTextTranslator(m_app, new string[0], frmFather == null ? null : frmFather.BaseControlTextTranslator);
            Load += OnFormLoad;
        }

        /// <summary>The name of the layout file of the window's bars.</summary>
        protected virtual string BarDefinitionName
        {
            get { return "frmBaseSBEditor.dotNetBarManagerMain.xml"; }
        }

        /// <summary>The selection buffer's driver (the list or the tree of the subclass).</summary>
        protected virtual ListViewSBEditor SBEditor
        {
            get { return null; }
        }

        #region Properties
        public DotNetBarManager MainBar
        {
            get { return dotNetBarManagerMain; }
        }

        public CmdHolder CommandHolder
        {
            get { return m_cmdHolder; }
        }

        /// <summary>
        /// The selection buffer's context menu, built once (BuildContextMenuP, with the items the
        /// subclasses add) when it is first asked for: the child editors add theirs to it.
        /// </summary>
        public ContextMenuBar BaseContextMenu
        {
            get
            {
                if (m_ctxMenu == null)
                {
                    ContextMenu menu = BuildContextMenuP();
                    m_ctxMenu = menu as ContextMenuBar;
                    if (m_ctxMenu == null)
                    {
                        m_ctxMenu = new ContextMenuBar();
                        m_ctxMenu.MergeMenu(menu);
                    }
                }
                return m_ctxMenu;
            }
        }

        public FldErrorProvider ErrorProvider
        {
            get { return m_errorProvider; }
        }

        /// <summary>The panel the child editors show in.</summary>
        public Panel ChildPanel
        {
            get { return m_childPanel; }
        }

        public ControlTextTranslator ControlTextTranslator
        {
            get { return m_translator; }
            set { m_translator = value; }
        }

        public ISBChildEditorFactory EditorFactory
        {
            get { return m_factory; }
        }

        /// <summary>The context's values and those of the item asked, by column name (see ListViewSBEditor).</summary>
        public Hashtable WhereClauseKey
        {
            get { return SBEditor == null ? null : SBEditor.WhereClauseKey; }
        }
        #endregion

        #region Child editors
        public virtual void SetEditorFactoryV(ISBChildEditorFactory factory)
        {
            m_factory = factory;
        }

        /// <summary>The kind of child editor for a rowset definition's items (0 unless the subclass tells).</summary>
        public virtual int GetEditorTypeFromRowsetDefNameI(string strRowsetDefName)
        {
            return 0;
        }

        public void SetPrimaryKey(Rowset rs)
        {
            if (SBEditor != null)
                SBEditor.SetPrimaryKey(rs);
        }

        /// <summary>Shows the item's name in the window's title.</summary>
        public virtual void SetFormTextV(string strTitle)
        {
            Text = strTitle;
        }

        /// <summary>The selection buffer shows the items again (an item was saved).</summary>
        public void RefreshSelectionBuffer()
        {
            if (SBEditor != null)
                SBEditor.RefreshList();
        }

        public virtual void DeleteItemFromSelectionBuffer(bool bReselect)
        {
            if (SBEditor != null)
                SBEditor.DeleteItemFromSelectionBuffer(bReselect);
        }

        /// <summary>Reads the selection buffer and the current item again (bForceClose: its changes are dropped).</summary>
        public void FormRefresh(bool bForceClose)
        {
            ListViewSBEditor sb = SBEditor;
            if (sb == null || (sb.CurrentEditor != null && !sb.CurrentEditor.CloseRow(bForceClose)))
                return;
            FillSelectionBuffer();
            if (sb.CurrentEditor != null)
                sb.CurrentEditor.ChildRefreshV();
        }

        public virtual void FormRefresh()
        {
            FormRefresh(false);
        }

        /// <summary>Reads the selection buffer again (with the window's filter).</summary>
        protected virtual void FillSelectionBuffer()
        {
        }

        private frmSBChildEditor CurrentChild
        {
            get { return SBEditor == null ? null : SBEditor.CurrentEditor; }
        }
        #endregion

        #region Filter and searches
        /// <summary>The window's filter of the selection buffer.</summary>
        public virtual ISBFilterUI MainFilter
        {
            get { return m_filterMain; }
            set { m_filterMain = value; }
        }

        public List<ISearchMethod> SearchMethods
        {
            get { return SBEditor.SearchMethods; }
        }

        public int NextSearchMethodIndex
        {
            get { return SBEditor.NextSearchMethodIndex; }
            set { SBEditor.NextSearchMethodIndex = value; }
        }

        public int ActiveSearchMethodIndex
        {
            get { return SBEditor.ActiveSearchMethodIndex; }
        }

        /// <summary>Reads the selection buffer through a filter.</summary>
        protected virtual void SetFilter(ISBFilter filter)
        {
            if (SBEditor.CurrentEditor == null || SBEditor.CurrentEditor.CloseRow())
                SBEditor.FillListView(filter);
        }

        private void AddFilterCommands()
        {
            m_cmdHolder.AddCmd("SetFilter", CmdSetFilter, m_filterMain == null ? CmdHolder.CmdStateE.CMD_HIDDEN : CmdHolder.CmdStateE.CMD_ENABLED);
            m_cmdHolder.AddCmd("ResetFilter", CmdResetFilter, m_filterMain == null ? CmdHolder.CmdStateE.CMD_HIDDEN : CmdHolder.CmdStateE.CMD_ENABLED);
            m_cmdHolder.AddCmd("DirectSearch", CmdDirectSearch, CmdHolder.CmdStateE.CMD_ENABLED);
        }

        private void CmdSetFilter()
        {
            if (m_filterMain != null && m_filterMain.ShowFilterDialog(this))
                SetFilter(m_filterMain);
        }

        private void CmdResetFilter()
        {
            if (m_filterMain == null)
                return;
            m_filterMain.Reset();
            SetFilter(m_filterMain);
        }
        #region Search methods
        /// <summary>The direct search, then the search macros of GetSearchMethodsRowsetTreeDef.</summary>
        public void LoadSearchMethods()
        {
            SBEditor.LoadSearchMethods(IsMacroManipulationAllowed() ? GetSearchMethodsRowsetTreeDef() : null);
        }

        /// <summary>The rowset tree whose search macros the Search menu lists: the current editor's.</summary>
        public virtual RowsetTreeDef GetSearchMethodsRowsetTreeDef()
        {
            frmSBChildEditor editor = SBEditor.CurrentEditor;
            return editor == null || editor.RowsetTree == null ? m_app.RowsetTreeDefs[SBEditor.RowsetTreeDefName] : editor.RowsetTree.RowsetTreeDef;
        }

        /// <summary>A search method's menu item is about to be added to the Search menu (its text may be changed).</summary>
        protected virtual void OnBeforeAddSearchMethodMenuItem(ButtonItem item)
        {
        }

        /// <summary>Search macros may be listed and run.</summary>
        protected virtual bool IsMacroManipulationAllowed()
        {
            return true;
        }

        /// <summary>Asks the values of a search macro's arguments (in the dialog of their fields); false: the search is dropped.</summary>
        protected virtual bool GetSearchMethodArgsValues(ISearchMethod searchMethod)
        {
            SearchMacro macro = searchMethod as SearchMacro;
            if (macro == null || !macro.Macro.HasArguments)
                return true;
            MacroArg[] args = macro.Macro.Arguments;
            if (args.Length == 0 || args[0].FieldDef == null)
                return true;
            return new SBFilter(args[0].FieldDef.RowsetDef).ShowFilterDialog(this);
        }

        protected virtual void OnBeforeSearchMethodExecute(ISearchMethod method, BeforeExecuteEventArgs e)
        {
        }

        /// <summary>Runs the search method asked (NextSearchMethodIndex) once its arguments are given.</summary>
        protected virtual void OnExecuteSearch(object sender, EventArgs e)
        {
            int iIndex = NextSearchMethodIndex;
            if (iIndex < 0 || SearchMethods == null || iIndex >= SearchMethods.Count || !GetSearchMethodArgsValues(SearchMethods[iIndex]))
                return;
            NextSearchMethodIndex = iIndex;
            SetFilter(m_filterMain);
        }

        private void CmdDirectSearch()
        {
            frmSBChildEditor editor = SBEditor.CurrentEditor;
            FieldDef fld = editor == null ? null : editor.RowsetTreeDefFramework.CurrentFieldDef;
            RowsetTreeDef rstDef = GetSearchMethodsRowsetTreeDef();
            if (rstDef == null)
                return;
            string strValue;
            FieldDef fldLast = GetSearchFieldValue(out strValue);
            DirectSearch(rstDef.Nodes[0], fld ?? fldLast, fld == null ? strValue : fld.Value, ControlTextTranslator, ConfigHelper);
        }

        /// <summary>Asks a direct search (CallDirectSearchDialog) and reads the list with it.</summary>
        protected virtual void DirectSearch(RowsetTreeDefNode node, FieldDef fldDef, string strSearchVal, ControlTextTranslator trans, UIConfigurationHelper configHelper)
        {
            string strJoinClause, strWhereClause;
            if (SearchMethods == null)
                LoadSearchMethods();
            if (!CallDirectSearchDialog(node, fldDef, strSearchVal, trans, configHelper, out strJoinClause, out strWhereClause))
                return;
            SetSearchFieldValue(fldDef, strSearchVal);
            ExecuteSearchMethod(0, strWhereClause, strJoinClause);
        }

        /// <summary>Reads the selection buffer with a search method (the direct search's clauses given for the first).</summary>
        protected virtual void ExecuteSearchMethod(int iSearchMethodIndex, string strWhereClause, string strJoinClause)
        {
            if (SearchMethods == null)
                LoadSearchMethods();
            if (iSearchMethodIndex == 0)
            {
                DirectSearchMethod method = (DirectSearchMethod)SearchMethods[0];
                method.WhereClause = strWhereClause;
                method.JoinClause = strJoinClause;
            }
            NextSearchMethodIndex = iSearchMethodIndex;
            SetFilter(m_filterMain);
        }

        public virtual bool CallDirectSearchDialog(RowsetTreeDefNode node, FieldDef fldDef, string strSearchVal, ControlTextTranslator trans, UIConfigurationHelper configHelper, out string strJoinClause, out string strWhereClause)
        {
            return frmSBDirectSearch.Show(node, fldDef, strSearchVal, trans, out strJoinClause, out strWhereClause);
        }

        public virtual void CallDirectSearch(RowsetTreeDefNode node, FieldDef fldDef, string strSearchVal, out string strJoinClause, out string strWhereClause)
        {
            frmSBDirectSearch.GetSimpleSearchClauses(node, fldDef, strSearchVal, out strJoinClause, out strWhereClause);
        }
        #endregion

        #endregion

        /// <summary>
        /// The selection buffer's context menu: refresh; new, duplicate and delete items; save;
        /// the filter; the direct search (twelve entries, which the subclasses insert among).
        /// </summary>
        protected virtual ContextMenu BuildContextMenuP()
        {
            ContextMenuBar menu = new ContextMenuBar();
            string[][] entries =
            {
                new[] { "ItemRefresh", "&Refresh" }, new[] { "ItemNew", "&New" }, new[] { "ItemDup", "&Duplicate" },
                new[] { "ItemDel", "De&lete" }, new[] { "SepItem", "-" }, new[] { "ItemSave", "&Save" },
                new[] { "SepFilter", "-" }, new[] { "SetFilter", "&Filter..." }, new[] { "ResetFilter", "&Clear filter" },
                new[] { "SepSearch", "-" }, new[] { "DirectSearch", "Direct &search..." }, new[] { "SepEnd", "-" },
            };
            foreach (string[] entry in entries)
            {
                // the translation, else the text of the bar's item of the same command, else the default
                string strText = entry[1] == "-" || m_translator == null ? null : m_translator.GetItemText(entry[0], "Text");
                BaseItem barItem = strText != null || entry[1] == "-" ? null : dotNetBarManagerMain.GetItem(entry[0]);
                MenuItem item = new MenuItem(strText ?? (barItem != null && !string.IsNullOrEmpty(barItem.Text) ? barItem.Text : entry[1])) { Name = entry[0] };
                menu.MenuItems.Add(item);
                if (entry[1] != "-")
                    m_cmdHolder.AddTrigger(null, entry[0], item);
            }
            return menu;
        }

        /// <summary>The context menu is made anew, without the items of the child editor put away.</summary>
        internal void ResetContextMenu()
        {
            if (m_ctxMenu == null)
                return;
            ContextMenu menu = BuildContextMenuP();
            MenuItem[] items = new MenuItem[menu.MenuItems.Count];
            menu.MenuItems.CopyTo(items, 0);
            menu.MenuItems.Clear();
            m_ctxMenu.MenuItems.Clear();
            m_ctxMenu.MenuItems.AddRange(items);
        }

        #region Search field
        /// <summary>The field last searched on and its value (none: null).</summary>
        public FieldDef GetSearchFieldValue(out string strValue)
        {
            strValue = m_strSearchValue;
            return m_searchField;
        }

        public void SetSearchFieldValue(FieldDef fldDef, string strValue)
        {
            m_searchField = fldDef;
            m_strSearchValue = strValue;
        }

        public void ClearSearchFieldValue()
        {
            m_searchField = null;
            m_strSearchValue = null;
        }

        /// <summary>True when the selection buffer can be searched on that field.</summary>
        public bool IsDirectSearchField(FieldDef fldDef)
        {
            RowsetTree rst = CurrentChild == null ? null : CurrentChild.SelectionBufferRowset == null ? null : CurrentChild.SelectionBufferRowset.RowsetTree;
            return fldDef != null && fldDef.IsVisible && rst != null && rst.RowsetTreeDef.Nodes[0].RowsetDef.FieldDefs[fldDef.Name] != null;
        }
        #endregion

        #region Menus and commands
        /// <summary>Sets the menus up once the window loads (the subclasses' come first).</summary>
        protected virtual void OnFormLoad(object sender, EventArgs e)
        {
            if (!m_bMenuInit)
            {
                m_bMenuInit = true;
                InitMenu();
            }
        }

        /// <summary>
        /// Adds the item and field commands with their menu items, then the program's tool
        /// commands, and translates the window.
        /// </summary>
        protected virtual void InitMenu()
        {
            AddCmd("ItemRefresh", delegate { FormRefresh(); });
            AddCmd("ItemNew", CmdNew);
            AddCmd("ItemDup", delegate { if (CurrentChild != null && CurrentChild.RowsetTreeDefFramework.EffectiveAllowInsert && CurrentChild.CloseRow()) CurrentChild.DuplicateLine(); });
            AddCmd("ItemDel", delegate { if (CurrentChild != null) CurrentChild.DeleteItemB(); });
            AddCmd("ItemSave", delegate { if (CurrentChild != null && CurrentChild.SaveLine()) CurrentChild.RowsetTreeDefFramework.RaiseAfterExecuteCmd(sdToolbarCmd.Save); });
            AddCmd("ItemClose", Close);
            AddCmd("FieldHelp", delegate { RunOnFramework(h => h.CmdFieldHelp()); });
            AddCmd("FieldChoice", delegate { RunOnFramework(h => h.CmdFieldChoice()); });
            AddCmd("FieldErase", delegate { RunOnFramework(h => h.CmdFieldErase()); });
            AddCmd("FieldDefault", delegate { RunOnFramework(h => h.CmdFieldDefault()); });
            AddCmd("FieldEraseAll", delegate { RunOnFramework(h => h.CmdFieldEraseAll()); });
            AddCmd("FieldDefaultAll", delegate { RunOnFramework(h => h.CmdFieldDefaultAll()); });
            Bar mnuMain = dotNetBarManagerMain.Bars["mnuMain"];
            Bar barNavigate = dotNetBarManagerMain.Bars["barNavigate"];
            Bar barCard = dotNetBarManagerMain.Bars["barCard"];
            foreach (string strCmd in new string[] { "ItemNew", "ItemDup", "ItemDel", "ItemSave", "ItemClose", "FieldHelp", "FieldChoice", "FieldErase", "FieldDefault", "FieldEraseAll", "FieldDefaultAll" })
            {
                BaseItem item = dotNetBarManagerMain.GetItem(strCmd);
                if (item != null)
                    m_cmdHolder.AddTrigger(null, strCmd, item);
                BaseItem button = barCard == null ? null : FindItem(barCard.Items, strCmd);
                if (button != null && button != item)
                    m_cmdHolder.AddTrigger(null, strCmd, button);
            }
            AddFilterCommands();
            if (MainForm != null && mnuMain != null)
                MainForm.InitToolsCmd(mnuMain.Items["miTools"] as ButtonItem, barNavigate, m_cmdHolder);
            if (m_translator != null)
                m_translator.TranslateControl(this);
        }

        private static BaseItem FindItem(SubItemsCollection items, string strName)
        {
            foreach (BaseItem item in items)
                if (item.Name == strName)
                    return item;
            return null;
        }

        private void AddCmd(string strName, CmdHolder.OnCommand cmd)
        {
            m_cmdHolder.AddCmd(strName, cmd, CmdHolder.CmdStateE.CMD_ENABLED);
        }

        private void RunOnFramework(Action<RowsetTreeDefHandlerBase> cmd)
        {
            if (CurrentChild != null)
                cmd(CurrentChild.RowsetTreeDefFramework);
        }

        /// <summary>Starts a new item (the current one is left first), not where its editor forbids one (AllowInsert: the user's rights).</summary>
        private void CmdNew()
        {
            ListViewSBEditor sb = SBEditor;
            if (sb == null || (CurrentChild != null && (!CurrentChild.RowsetTreeDefFramework.EffectiveAllowInsert || !CurrentChild.CloseRow())))
                return;
            if (CurrentChild == null && sb.ListView.Rowset != null)
                sb.OpenChildEditorV(sb.ListView.Rowset, true);
            if (CurrentChild != null)
                CurrentChild.OpenB(OpenItemModeE.ITEM_OPEN_MODE_INSERT_START);
        }

        /// <summary>The translator of the window's texts, from a translation atom (the main window's translator for what it lacks).</summary>
        protected void CreateControlTextTranslator(string strAtomName)
        {
            m_translator = new BarControlTextTranslator(m_app, new string[] { strAtomName }, MainForm == null ? null : MainForm.BaseControlTextTranslator);
        }

        /// <summary>A dock bar's caption tip: its text.</summary>
        protected virtual void dotNetBarManagerMainToolTipShowing(object sender, EventArgs e)
        {
        }
        #endregion

        #region Closing
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (CurrentChild != null && !CurrentChild.CloseRow())
                e.Cancel = true;
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (SBEditor != null)
                SBEditor.CloseChildEditor();
            base.OnFormClosed(e);
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new Container();
            this.dotNetBarManagerMain = new DotNetBarManager(this.components);
            this.barTopDockSite = new DockSite();
            this.barBottomDockSite = new DockSite();
            this.barLeftDockSite = new DockSite();
            this.barRightDockSite = new DockSite();
            this.imageList16x16 = new ImageList(this.components);
            this.imageList32X32 = new ImageList(this.components);
            this.mainStatusBar = new StatusBar();
            this.statusBarPanel1 = new StatusBarPanel();
            this.panel1 = new Panel();
            this.m_childPanel = new Panel();
            this.m_errorProvider = new FldErrorProvider(this.components);
            ((ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            this.imageList16x16.ImageSize = new Size(16, 16);
            this.imageList32X32.ImageSize = new Size(32, 32);
            this.barTopDockSite.Dock = DockStyle.Top;
            this.barBottomDockSite.Dock = DockStyle.Bottom;
            this.barLeftDockSite.Dock = DockStyle.Left;
            this.barRightDockSite.Dock = DockStyle.Right;
            this.dotNetBarManagerMain.TopDockSite = this.barTopDockSite;
            this.dotNetBarManagerMain.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManagerMain.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManagerMain.RightDockSite = this.barRightDockSite;
            this.dotNetBarManagerMain.Images = this.imageList16x16;
            this.dotNetBarManagerMain.ImagesLarge = this.imageList32X32;
            this.dotNetBarManagerMain.DefinitionName = BarDefinitionName;
            this.dotNetBarManagerMain.ParentForm = this;
            this.statusBarPanel1.AutoSize = StatusBarPanelAutoSize.Spring;
            this.mainStatusBar.Panels.Add(this.statusBarPanel1);
            this.mainStatusBar.ShowPanels = true;
            this.mainStatusBar.Dock = DockStyle.Bottom;
            this.mainStatusBar.Name = "mainStatusBar";
            this.m_childPanel.Dock = DockStyle.Fill;
            this.m_childPanel.Name = "ChildPanel";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.m_childPanel);
            this.m_errorProvider.ContainerControl = this;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.mainStatusBar);
            this.ClientSize = new Size(800, 560);
            this.Name = "frmBaseSBEditor";
            ((ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
