/*
 * Builds an editor window whose selection buffer is a ListViewRowset placed in the dock container
 * named "dciListView". The full constructor keeps the rowset tree name, context and requested
 * item, creates the list driver through an overridable factory, and subscribes to its search event
 * and to the bar manager's container loading. On load, the list gets the window's context menu,
 * search methods are loaded if none are held yet, and the list is filled through the driver with
 * the window's main filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DevComponents.DotNetBar;

namespace DalteRia.Framework.Window.Ext
{
    /// <summary>
    /// An editor window whose selection buffer is a list (docked on the left): the items of a
    /// rowset tree in a context (arrWhereClause), read through the window's filter or a search
    /// method (a direct search on a field or a search macro, from the Search menu); the item
    /// asked (arrSearch) is selected first.
    /// </summary>
    public class frmListViewSBEditor : frmBaseSBEditor
    {
        protected ListViewRowset listView1;
        protected ListViewSBEditor m_baseSBEditor;
        protected string m_strSBRowsetTreeDefName;
        protected object[] m_arrWhereClause;
        protected object[] m_arrSearch;

        /// <summary>
        /// Builds only the controls: no driver is created and no events are hooked, so the members
        /// that use m_baseSBEditor need the other constructor.
        /// </summary>
        public frmListViewSBEditor()
        {
            InitializeComponent();
        }

        public frmListViewSBEditor(frmBaseMain frmFather, string strRstdName, object[] arrWhereClause, object[] arrSearch)
            : base(frmFather)
        {
            InitializeComponent();
            m_strSBRowsetTreeDefName = strRstdName;
            m_arrWhereClause = arrWhereClause;
            m_arrSearch = arrSearch;
            // The driver receives listView1, so InitializeComponent must run before this call;
            // subclasses can supply their own driver by overriding the factory.
            m_baseSBEditor = CreateSCListViewSBEditorP(this, listView1, strRstdName, arrWhereClause, arrSearch);
            m_baseSBEditor.BeforeSearchMethodExecute += OnBeforeSearchMethodExecute;
            dotNetBarManagerMain.ContainerLoadControl += OnContainerLoadControl;
        }

        protected override string BarDefinitionName
        {
            get { return "frmListViewSBEditor.dotNetBarManagerMain.xml"; }
        }

        protected override ListViewSBEditor SBEditor
        {
            get { return m_baseSBEditor; }
        }

        protected virtual ListViewSBEditor CreateSCListViewSBEditorP(ITopSBEditor editorHolder, ListViewRowset listView, string strRstdName, object[] arrWhereClause, object[] arrSearch)
        {
            return new ListViewSBEditor(editorHolder, listView, strRstdName, arrWhereClause, arrSearch);
        }

        private void OnContainerLoadControl(object sender, EventArgs e)
        {
            DockContainerItem dock = sender as DockContainerItem;
            // Only the container named "dciListView" receives the list; any other container is
            // left unchanged.
            if (dock != null && dock.Name == "dciListView")
                dock.Control = listView1;
        }

        #region Properties
        /// <summary>The list of the selection buffer.</summary>
        public ListView ListView
        {
            get { return listView1; }
        }

        #endregion

        #region Fill and filter
        protected override void OnFormLoad(object sender, EventArgs e)
        {
            listView1.ContextMenu = BaseContextMenu;
            base.OnFormLoad(sender, e);
            // Search methods are loaded only when none are held yet, so a later load keeps the
            // existing ones.
            if (SearchMethods == null)
                LoadSearchMethods();
            FillSelectionBuffer();
        }

        protected override void FillSelectionBuffer()
        {
            // The list is read through the driver with the window's main filter.
            m_baseSBEditor.FillListView(m_filterMain);
        }

        #endregion

        private void InitializeComponent()
        {
            this.listView1 = new ListViewRowset();
            this.listView1.Name = "listView1";
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.KeySearch = true;
            this.Name = "frmListViewSBEditor";
        }
    }
}
