using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// A tab strip over a panel: the selected tab's control (AttachedControl) shows in the panel,
    /// and the tabs' context menu (TabContextMenu, "miClose") closes the selected tab
    /// (TabItemClose may refuse it).
    /// </summary>
    public class TabControlExt : TabStrip, ISupportInitialize
    {
        public delegate void TabItemCloseEventHandler(object sender, TabStripActionEventArgs e);

        private readonly ContextMenu m_tabContextMenu = new ContextMenu();
        private Control m_content;

        public event TabItemCloseEventHandler TabItemClose;

        public TabControlExt()
        {
            Dock = DockStyle.Top;
            MenuItem miClose = new MenuItem("Close") { Name = "miClose" };
            miClose.Click += delegate { CloseTab(SelectedTab); };
            m_tabContextMenu.MenuItems.Add(miClose);
            ContextMenu = m_tabContextMenu;
            SelectedTabChanged += OnSelectedTabChangedShow;
        }

        public ContextMenu TabContextMenu
        {
            get { return m_tabContextMenu; }
        }

        /// <summary>The panel the selected tab's control shows in (set by the owner).</summary>
        public Control ContentPanel
        {
            get { return m_content; }
            set { m_content = value; }
        }

        private void OnSelectedTabChangedShow(object sender, TabStripTabChangedEventArgs e)
        {
            if (e.Cancel || m_content == null)
                return;
            foreach (TabItem tab in Tabs)
            {
                if (tab.AttachedControl != null)
                {
                    if (tab.AttachedControl.Parent != m_content)
                    {
                        tab.AttachedControl.Dock = DockStyle.Fill;
                        m_content.Controls.Add(tab.AttachedControl);
                    }
                    tab.AttachedControl.Visible = tab == e.NewTab;
                }
            }
        }

        /// <summary>Closes a tab (not the first one) unless TabItemClose refuses.</summary>
        public void CloseTab(TabItem tab)
        {
            if (tab == null || Tabs.IndexOf(tab) <= 0)
                return;
            TabStripActionEventArgs e = new TabStripActionEventArgs();
            if (TabItemClose != null)
                TabItemClose(this, e);
            if (e.Cancel)
                return;
            SelectedTab = Tabs[0];
            Tabs.Remove(tab);
            if (tab.AttachedControl != null)
                tab.AttachedControl.Dispose();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
