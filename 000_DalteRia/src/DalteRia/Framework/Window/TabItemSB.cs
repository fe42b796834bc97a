using DalteRia.Toolkit.Window;
using DevComponents.DotNetBar;

namespace DalteRia.Framework.Window
{
    /// <summary>A tab holding a selection buffer: its list and the rowset tree the list shows.</summary>
    public class TabItemSB : TabItem
    {
        public TabItemSB(ListViewRowset listView, RowsetTree rst)
        {
            Listview = listView;
            RowsetTree = rst;
            TabControlPanelExt panel = new TabControlPanelExt();
            listView.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Controls.Add(listView);
            AttachedControl = panel;
        }

        public ListViewRowset Listview { get; private set; }

        public RowsetTree RowsetTree { get; private set; }

        /// <summary>The search the tab's list was first read with (a direct search's where clause, else a search method's index).</summary>
        public object Tag { get; set; }

        /// <summary>True while the tab's panel is shown.</summary>
        public bool Visible
        {
            get { return AttachedControl != null && AttachedControl.Visible; }
        }
    }
}
