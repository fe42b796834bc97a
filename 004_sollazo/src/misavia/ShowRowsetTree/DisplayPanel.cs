/*
 * Hosts a tree of item controls as child controls, draws parent-to-child connectors between them,
 * and handles selection, clicks and tooltips. AddRootItem adds an item and, recursively, its
 * descendants as controls, creating one connector per parent-child pair. PlaceItems groups items
 * by depth and assigns each a horizontal slot from the deepest level upward, so parents sit over
 * their children. It then turns slots and depths into pixel positions and resizes the panel.
 * OnPaint draws the connectors, and the mouse handlers hit-test them; m_itemSelectedList holds the
 * current selection and m_tooltip the single open tooltip. Subclasses supply Redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace misavia.ShowRowsetTree
{
        public abstract class DisplayPanel : Panel
        {
                #region Trackmouseevent

                /// <summary>
                /// Mirrors the Win32 TRACKMOUSEEVENT structure passed to TrackMouseEvent; the field
                /// order must match the native layout.
                /// </summary>
                private struct TRACKMOUSEEVENT
                {
                        public uint cbSize;
                        public uint dwFlags;
                        public IntPtr hwndTrack;
                        public uint dwHoverTime;
                }

                /// Return Type: BOOL->int
                ///dwFlags: DWORD->int
                ///hwndTrack: HWND->HWND
                ///dwHoverTime: DWORD->int
                [DllImport("user32.dll", EntryPoint = "TrackMouseEvent")]
                [return: MarshalAsAttribute(UnmanagedType.Bool)]
                private static extern bool TrackMouseEvent(ref TRACKMOUSEEVENT lpEventTrack);

                private const uint TME_HOVER = 0x00000001;

                private const uint TME_LEAVE = 0x00000002;

                /// <summary>
                /// Asks the system to use its default hover time.
                /// </summary>
                private const uint HOVER_DEFAULT = 0xFFFFFFFF;

                #endregion

                /// <summary>
                /// Values are powers of two so types can be combined as flags; Connector tests only
                /// the Join bit of a child's Type.
                /// </summary>
                public enum ItemTypeE : int
                {
                        RowsetTreeDefNode = 1,
                        Table = 2,
                        Logical = 4,
                        Physical = 8,
                        Join = 16
                }

                public interface ISelectable
                {
                        bool Selected
                        {
                                get;
                                set;
                        }
                }

                public class ItemClickedEventArgs : EventArgs
                {
                        private ISelectable m_itemClicked;

                        public ItemClickedEventArgs(ISelectable itemClicked)
                        {
                                m_itemClicked = itemClicked;
                        }

                        public ISelectable ItemClicked
                        {
                                get
                                {
                                        return m_itemClicked;
                                }
                        }
                }

                public class SubItemSelectionChangedEventArgs : EventArgs
                {
                        private string m_strSubItemName;

                        public string SubItemName
                        {
                                get
                                {
                                        return m_strSubItemName;
                                }
                        }

                        private string m_strSubItemTag;

                        public string SubItemTag
                        {
                                get
                                {
                                        return m_strSubItemTag;
                                }
                        }

                        public SubItemSelectionChangedEventArgs(string strSubItemName, string strSubItemTag)
                        {
                                m_strSubItemName = strSubItemName;
                                m_strSubItemTag = strSubItemTag;
                        }
                }

                public delegate void ItemClickedEventDelegate(object sender, ItemClickedEventArgs e);

                public delegate void SubItemSelectionChangedEventDelegate(object sender, SubItemSelectionChangedEventArgs e);

                /// <summary>
                /// Implementers are used as Controls: placement, scrolling and connector geometry
                /// cast them to Control, and Find casts them to PanelItem.
                /// </summary>
                public interface IItem : ISelectable
                {
                        string Name
                        {
                                get;
                        }
                        IItem FatherItem
                        {
                                get;
                        }
                        /// <summary>
                        /// Must not be null, because layout, counting, searching and AddItem read
                        /// Count on it for every item.
                        /// </summary>
                        List<IItem> Childs
                        {
                                get;
                        }
                        /// <summary>
                        /// Horizontal column index, assigned by SetItemsSlot and converted to
                        /// pixels by PlaceItems.
                        /// </summary>
                        int Slot
                        {
                                get;
                                set;
                        }
                        ItemTypeE Type
                        {
                                get;
                                set;
                        }
                        DalteRia.RowsetTreeDefNode RowsetTreeDefNode
                        {
                                get;
                        }
                }

                public interface IConnector : ISelectable
                {
                        string Name
                        {
                                get;
                        }
                        IItem FirstItem
                        {
                                get;
                                set;
                        }
                        IItem SecondItem
                        {
                                get;
                                set;
                        }
                        void DrawConnector(PaintEventArgs e);
                        bool IsPointOnConnector(Point pt, out int iDistance);
                        string ToolTipText { get; }
                }

                public event ItemClickedEventDelegate ItemClicked;

                public event SubItemSelectionChangedEventDelegate SubItemSelectionChanged;

                /// <summary>
                /// Connectors are painted on the panel surface after the base painting, and only
                /// while ShowConnectors is on.
                /// </summary>
                protected override void OnPaint(PaintEventArgs e)
                {
                        base.OnPaint(e);
                        if (ShowConnectors)
                        {
                                foreach (IConnector connector in m_arrConnectors)
                                {
                                        connector.DrawConnector(e);
                                }
                        }
                }
                /// <summary>
                /// Only clicks on a connector are handled here; clicks on items reach the item
                /// controls themselves. The panel takes focus before the selection changes and
                /// ItemClicked is raised.
                /// </summary>
                protected override void OnMouseClick(MouseEventArgs e)
                {
                        base.OnMouseClick(e);
                        IConnector connector = FindConnectorAtPoint(new Point(e.X, e.Y));
                        if (connector != null)
                        {
                                //Clicked on a connector
                                Focus();
                                TriggerItemClicked(connector);
                        }
                }

                /// <summary>
                /// Closes the open tooltip when the panel surface under the pointer has no
                /// connector or a different one from the tooltip's Tag. A tooltip opened for a list
                /// item or a header is therefore closed too.
                /// </summary>
                protected override void OnMouseMove(MouseEventArgs e)
                {
                        base.OnMouseMove(e);
                        if (m_tooltip != null)
                        {
                                 // Uses the current cursor position converted to client
                                 // coordinates, not e.X and e.Y.
                                 Point position = this.PointToClient(Control.MousePosition);
                                IConnector connector = FindConnectorAtPoint(position);
                                if (connector == null || m_tooltip.Tag != connector)
                                {
                                        m_tooltip.Dispose();
                                        m_tooltip = null;
                                }
                        }
                }
                /// <summary>
                /// Opens a tooltip for the connector under the pointer, but only when none is open.
                /// </summary>
                protected override void OnMouseHover(EventArgs e)
                {
                        base.OnMouseHover(e);
                        // Check if we need to display a tooltip
                        Point position = this.PointToClient(Control.MousePosition);
                        IConnector connector = FindConnectorAtPoint(position);
                        if (connector != null && m_tooltip == null)
                        {
                                ShowTooltip(connector.Name, connector.ToolTipText, connector);
                        }
                        // Renable the MouseHover event
                        TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
                        tme.hwndTrack = this.Handle;
                        tme.dwFlags = TME_HOVER;
                        tme.dwHoverTime = HOVER_DEFAULT;
                        // cbSize must hold the structure size for TrackMouseEvent to accept it.
                        tme.cbSize = (uint)Marshal.SizeOf(tme);

                        // Re-arming TME_HOVER makes another hover notification arrive after the
                        // pointer rests again, so a tooltip can appear for a second connector
                        // without the pointer leaving the panel.
                        TrackMouseEvent(ref tme);
                }

                /// <summary>
                /// Replaces m_tooltip with a new tooltip titled strName, shown 10 pixels right of
                /// and below the pointer. item is stored in Tag so the mouse handlers can tell
                /// whether the pointer is still over the same thing. Column headers get a warning
                /// icon and everything else an info icon. Every caller checks that m_tooltip is
                /// null first, so at most one tooltip is open.
                /// </summary>
                private void ShowTooltip(string strName, string strToolTipText, object item)
                {
                        Point position = this.PointToClient(Control.MousePosition);
                        m_tooltip = new ToolTip();
                        m_tooltip.ToolTipIcon = item is ColumnHeader ? ToolTipIcon.Warning : ToolTipIcon.Info;
                        m_tooltip.UseFading = true;
                        m_tooltip.UseAnimation = true;
                        m_tooltip.Active = true;
                        m_tooltip.ToolTipTitle = strName;
                        m_tooltip.Tag = item;
                        m_tooltip.Show(strToolTipText, this, position.X + 10, position.Y + 10);
                }
                /// <summary>
                /// Needs an open tooltip; both callers test m_tooltip first.
                /// </summary>
                private void HideTooltip()
                {
                        m_tooltip.Dispose();
                        m_tooltip = null;
                }

                public int ItemCount
                {
                        get
                        {
                                return GetItemCount(m_arrRootItems);
                        }
                }

                /// <summary>
                /// Counts every node recursively: the list's own size plus all descendants. A root
                /// with children A and B, where A has three children, gives 1 + 2 + 3 = 6.
                /// </summary>
                private int GetItemCount(List<IItem> items)
                {
                        int iCount = items.Count;
                        foreach (IItem item in items)
                        {
                                iCount += GetItemCount(item.Childs);
                        }
                        return iCount;
                }

                /// <summary>
                /// Controls are copied out first and disposed only after Controls.Clear, so the
                /// collection is never changed while it is being enumerated. The connector and root
                /// lists are emptied as well.
                /// </summary>
                public void Clear()
                {
                        List<Control> controlsToDispose = new List<Control>(this.Controls.Count);
                        foreach (object oControl in this.Controls)
                        {
                                Control control = (Control)oControl;
                                controlsToDispose.Add(control);
                        }
                        this.Controls.Clear();
                        m_arrConnectors.Clear();
                        m_arrRootItems.Clear();
                        foreach (Control control in controlsToDispose)
                        {
                                control.Dispose();
                        }
                }

                /// <summary>
                /// Depth-first search that collects every item whose node is the same reference as
                /// node, so a node shown in several places yields several items. Every item must be
                /// a PanelItem for the cast to succeed.
                /// </summary>
                private void FindItem(DisplayPanel.IItem itemRoot, DalteRia.RowsetTreeDefNode node, ref List<IItem> lstItemFound)
                {
                        if (((PanelItem)itemRoot).RowsetTreeDefNode == node)
                        {
                                //We found the rowsetnode
                                lstItemFound.Add(itemRoot);
                        }
                        for (int i = 0; i < itemRoot.Childs.Count; i++)
                        {
                                FindItem(itemRoot.Childs[i], node, ref lstItemFound);
                        }
                }
                /// <summary>
                /// Searches all root trees and returns an empty list when nothing matches.
                /// </summary>
                public List<IItem> Find(DalteRia.RowsetTreeDefNode node)
                {
                        List<IItem> lstItemFound = new List<IItem>(4);
                        for (int i = 0; i < m_arrRootItems.Count; i++)
                        {
                                FindItem(m_arrRootItems[i], node, ref lstItemFound);
                        }
                        return lstItemFound;
                }

                /// <summary>
                /// The parent must be a Panel; it scrolls so that the item's control comes into
                /// view.
                /// </summary>
                public void EnsureVisible(IItem item)
                {
                        Control itemControl = (Control)item;
                        ((Panel)(this.Parent)).ScrollControlIntoView(itemControl);
                }

                /// <summary>
                /// The currently selected items and connectors. TriggerItemClicked and
                /// SelectConnector keep this list in step with each object's Selected flag.
                /// </summary>
                protected List<DisplayPanel.ISelectable> m_itemSelectedList = new List<DisplayPanel.ISelectable>(4);
                /// <summary>
                /// Deselects only the first selected connector in the list, leaving selected items
                /// alone. It then selects every connector of this panel whose two ends refer to the
                /// same rowset nodes as connector's ends. Because matching is by node, connector
                /// need not be one of this panel's objects, and several connectors can match.
                /// </summary>
                public void SelectConnector(IConnector connector)
                {
                        //Unselect any selected objects
                        IConnector selectedConnector = null;
                        int i = 0;
                        while (selectedConnector == null && i < m_itemSelectedList.Count)
                        {
                                if (m_itemSelectedList[i] is IConnector)
                                {
                                        m_itemSelectedList[i].Selected = false;
                                        selectedConnector = m_itemSelectedList[i] as IConnector;
                                }
                                i++;
                        }
                        if (selectedConnector != null)
                        {
                                m_itemSelectedList.Remove(selectedConnector);
                        }
                        //Then select the new connector
                        foreach (IConnector localConnector in m_arrConnectors)
                        {
                                if (connector.FirstItem.RowsetTreeDefNode == localConnector.FirstItem.RowsetTreeDefNode &&
                                                connector.SecondItem.RowsetTreeDefNode == localConnector.SecondItem.RowsetTreeDefNode)
                                {
                                        localConnector.Selected = true;
                                        m_itemSelectedList.Add(localConnector);
                                }
                        }
                }
                /// <summary>
                /// Only TriggerSubItemSelectionChanged checks this flag; ItemClicked is raised
                /// regardless of it.
                /// </summary>
                protected bool m_bSuspendItemSelectionEvent = false;

                /// <summary>
                /// A plain flag, not a counter: one Resume re-enables events after any number of
                /// Suspend calls.
                /// </summary>
                protected void SuspendItemSelectionEvent()
                {
                        m_bSuspendItemSelectionEvent = true;
                }

                protected void ResumeItemSelectionEvent()
                {
                        m_bSuspendItemSelectionEvent = false;
                }

                /// <summary>
                /// m_arrRootItems holds only the tree roots, with descendants reached through
                /// Childs; m_arrConnectors holds one connector per parent-child pair.
                /// </summary>
                private List<IItem> m_arrRootItems;
                private List<IConnector> m_arrConnectors;
                private bool m_bShowConnectors;

                private ToolTip m_tooltip;

                /// <summary>
                /// Connectors are shown by default; the list capacities are only initial sizes.
                /// </summary>
                public DisplayPanel()
                {
                        // This call is required by the Windows.Forms Designer.
                        InitializeComponent();
                        m_arrConnectors = new List<IConnector>(128);
                        m_arrRootItems = new List<IItem>(32);
                        m_bShowConnectors = true;
                        m_tooltip = null;
                }

                public List<IItem> RootItems
                {
                        get
                        {
                                return m_arrRootItems;
                        }
                }

                /// <summary>
                /// The setter repaints only when the value actually changes. Turning connectors off
                /// also turns off hit-testing in FindConnectorAtPoint.
                /// </summary>
                public bool ShowConnectors
                {
                        get
                        {
                                return m_bShowConnectors;
                        }
                        set
                        {
                                if (m_bShowConnectors != value)
                                {
                                        m_bShowConnectors = value;
                                        Refresh();
                                }
                        }
                }

                protected virtual void OnItemClicked(ItemClickedEventArgs e)
                {
                        if (ItemClicked != null)
                        {
                                ItemClicked(this, e);
                        }
                }
                /// <summary>
                /// The sender passed on is the originating object oSource, not this panel.
                /// </summary>
                protected virtual void OnSubItemSelectionChanged(object oSource, SubItemSelectionChangedEventArgs e)
                {
                        if (SubItemSelectionChanged != null)
                        {
                                SubItemSelectionChanged(oSource, e);
                        }
                }
                /// <summary>
                /// Clicking a connector deselects only the first selected connector, so selected
                /// items stay selected; clicking an item deselects everything. The clicked object
                /// is then selected and recorded. ItemClicked is raised in every case, also for
                /// null, which neither selects nor deselects anything.
                /// </summary>
                public void TriggerItemClicked(ISelectable itemCliked)
                {
                        if (itemCliked is IConnector)
                        {
                                //First remove the selected Connector
                                IConnector connector = null;
                                int i = 0;
                                while (connector == null && i < m_itemSelectedList.Count)
                                {
                                        if (m_itemSelectedList[i] is IConnector)
                                        {
                                                m_itemSelectedList[i].Selected = false;
                                                connector = m_itemSelectedList[i] as IConnector;
                                        }
                                        i++;
                                }
                                if (connector != null)
                                {
                                        m_itemSelectedList.Remove((ISelectable)connector);
                                }
                        }
                        else if (itemCliked is IItem)
                        {
                                //Unselect all items
                                foreach (ISelectable selectedItem in m_itemSelectedList)
                                {
                                        selectedItem.Selected = false;
                                }
                                m_itemSelectedList.Clear();
                        }

                        if (itemCliked != null)
                        {
                                itemCliked.Selected = true;
                                m_itemSelectedList.Add(itemCliked);
                        }

                        OnItemClicked(new ItemClickedEventArgs(itemCliked));
                }
                /// <summary>
                /// Dropped while item selection events are suspended.
                /// </summary>
                public void TriggerSubItemSelectionChanged(object oSource, string strSubItemName, string strSubItemTag)
                {
                        if (!m_bSuspendItemSelectionEvent)
                        {
                                OnSubItemSelectionChanged(oSource, new SubItemSelectionChangedEventArgs(strSubItemName, strSubItemTag));
                        }
                }

                /// <summary>
                /// Virtual, so subclasses can build their own connector type; the default name
                /// joins the two item names with an arrow, as in Parent -&gt; Child.
                /// </summary>
                protected virtual IConnector CreateConnector(IItem itemFirst, IItem itemSecond)
                {
                        IConnector newConnector = new Connector(this, itemFirst.Name + " -> " + itemSecond.Name);
                        newConnector.FirstItem = itemFirst;
                        newConnector.SecondItem = itemSecond;
                        return newConnector;
                }

                /// <summary>
                /// Adds the item's control, then, depth first, each child's subtree followed by the
                /// connector for that parent-child pair. PanelItems also get hover, leave and move
                /// handlers hooked for list item tooltips; other items must be Controls.
                /// </summary>
                private void AddItem(IItem item)
                {
                        if (item is PanelItem)
                        {
                                PanelItem pi = item as PanelItem;
                                pi.ItemMouseHover += new ListViewItemMouseHoverEventHandler(OnItemMouseHover);
                                pi.MouseLeave += new EventHandler(OnItemMouseLeave);
                                pi.MouseMove += new MouseEventHandler(OnItemMouseMove);
                                this.Controls.Add(pi);
                        }
                        else
                        {
                                this.Controls.Add(item as Control);
                        }

                        foreach (IItem child in item.Childs)
                        {
                                AddItem(child);
                                m_arrConnectors.Add(CreateConnector(item, child));
                        }
                }

                /// <summary>
                /// sender must be a ListView, and a CustomListView for the header lookup. Over
                /// empty area the pointer is taken to be on the header, so the first column's Tag
                /// text is shown when it is set and no tooltip is open. Over a list item that is
                /// not the open tooltip's Tag, the tooltip is closed so OnItemMouseHover can show
                /// the new one.
                /// </summary>
                void OnItemMouseMove(object sender, MouseEventArgs e)
                {
                        // Check if we need to display a tooltip
                        ListViewItem item = (sender as ListView).GetItemAt(e.X, e.Y);
                        if (item == null)
                        {
                                // this can be the header
                                ColumnHeader col = (sender as CustomListView).Columns[0];
                                if (col.Tag != null)
                                {
                                        if (m_tooltip == null)
                                        {
                                                ShowTooltip(col.Text, col.Tag.ToString(), col);
                                        }
                                }
                        }
                        else if (m_tooltip != null && item != m_tooltip.Tag)
                        {
                                if (m_tooltip != null)
                                {
                                        HideTooltip();
                                }
                        }
                }
                /// <summary>
                /// Shows the hovered list item's own name and tooltip text, unless a tooltip is
                /// already open.
                /// </summary>
                void OnItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
                {
                        if (m_tooltip == null)
                        {
                                ShowTooltip(e.Item.Name, e.Item.ToolTipText, e.Item);
                        }
                }
                /// <summary>
                /// Leaving an item control closes whichever tooltip is open.
                /// </summary>
                void OnItemMouseLeave(object sender, EventArgs e)
                {
                        if (m_tooltip != null)
                        {
                                HideTooltip();
                        }
                }

                /// <summary>
                /// Roots are recorded for layout, counting and search; their subtrees are added as
                /// controls with connectors.
                /// </summary>
                public void AddRootItem(IItem itemRoot)
                {
                        m_arrRootItems.Add(itemRoot);
                        AddItem(itemRoot);
                }

                /// <summary>
                /// Appends items to the row for their depth in pre-order, so each row lists items
                /// left to right across subtrees. A root R with children A and B, where A has A1
                /// and A2 and B has B1, gives rows [R], [A, B], [A1, A2, B1]. Empty child lists add
                /// no row, so the number of rows equals the tree height.
                /// </summary>
                private void FillListItems(List<List<IItem>> arrAllItems, List<IItem> arrItems, int iDepth)
                {
                        if (arrItems.Count != 0)
                        {
                                // A row is created the first time a depth is reached; pre-order
                                // guarantees the row for iDepth - 1 already exists.
                                if (iDepth >= arrAllItems.Count)
                                {
                                        //This is a new depth
                                        arrAllItems.Add(new List<IItem>(128));
                                }
                                foreach (IItem item in arrItems)
                                {
                                        arrAllItems[iDepth].Add(item);
                                        FillListItems(arrAllItems, item.Childs, iDepth + 1);
                                }
                        }
                }
                private List<List<IItem>> BuildListItems()
                {
                        List<List<IItem>> arrTmpOrderedItems = new List<List<IItem>>(16);
                        FillListItems(arrTmpOrderedItems, m_arrRootItems, 0);

                        return arrTmpOrderedItems;
                }
                /// <summary>
                /// Shifts part of the layout right by iOffset, starting at row iDepth. On each row,
                /// shifting starts at the first child of itemFather and runs to the row's end. The
                /// first shifted item that has children becomes the marker for the next row, so
                /// that row shifts from that item's first child onward. When no shifted item has
                /// children, itemFather stays null and the next row shifts only from an item whose
                /// FatherItem is null.
                /// </summary>
                private void MoveItemsFromNSlot(List<List<IItem>> arrAllItems, int iDepth, IItem itemFather, int iOffset)
                {
                        bool bMoveItemsOfNextDepth = false;
                        for (int i = arrAllItems.Count; iDepth < i; iDepth++)
                        {
                                bMoveItemsOfNextDepth = false;
                                foreach (IItem item in arrAllItems[iDepth])
                                {
                                        if (!bMoveItemsOfNextDepth && item.FatherItem == itemFather)
                                        {
                                                bMoveItemsOfNextDepth = true;
                                                itemFather = null;
                                        }
                                        if (bMoveItemsOfNextDepth)
                                        {
                                                item.Slot += iOffset;
                                                if (item.Childs.Count != 0 && itemFather == null)
                                                {
                                                        itemFather = item;
                                                }
                                        }
                                }
                        }
                }
                /// <summary>
                /// Assigns slots bottom-up. iMinSlot is the first free slot on the current row, so
                /// items in a row get increasing slots and never share one. A leaf takes iMinSlot;
                /// a parent aims for the centre of its children's slot range and takes it when it
                /// is free.
                /// </summary>
                private void SetItemsSlot(List<List<IItem>> arrAllItems)
                {
                        // Set every item in its slot from the bottom of the matrice of items i.e arrAllItems
                        int iDepth = arrAllItems.Count;
                        while (iDepth > 0)
                        {
                                iDepth--;
                                /// We are now at level i , we want to set the position of the items at the level i-1
                                /// items of level i-1 should be at the centre of their child items and there should be
                                /// no overlapping of items
                                int iMinSlot = 0;
                                int iSlot;
                                foreach (IItem item in arrAllItems[iDepth])
                                {
                                        if (item.Childs.Count != 0)
                                        {
                                                // Position this item at the middle of its child
                                                // iSlot = where should be at the middle of its first Child 
                                                iSlot = item.Childs[0].Slot;
                                                // we add the difference in nb of slots between this item give its node child and its first child and divide it by two
                                                iSlot += (item.Childs[item.Childs.Count - 1].Slot - item.Childs[0].Slot + 2) / 2 - 1;// we -1 to be at the center of 2 slots if there are 2 children and not at the center of the children
                                                // With children in slots 0 to 2, iSlot is 0 + (2 - 0
                                                // + 2) / 2 - 1 = 1, the middle; two children at 0
                                                // and 1 give 0 + 3 / 2 - 1 = 0, and a single child
                                                // at 4 gives 4. A slot below iMinSlot would overlap
                                                // the previous item, so the subtree moves right
                                                // instead. Example: in row [A, C, D, B], A takes 1,
                                                // leaves C and D take 2 and 3, and B's only child
                                                // sits at 3. B wants 3 but iMinSlot is 4, so that
                                                // child and everything after it shift by 1, and B
                                                // takes 4.
                                                if (iSlot < iMinSlot)
                                                {
                                                        //We need to move every thing after that after iMinSlot
                                                        MoveItemsFromNSlot(arrAllItems, iDepth + 1, item, (iMinSlot - iSlot));
                                                }
                                                else
                                                {
                                                        // Jumping ahead to the centre can leave unused slots
                                                        // in the row.
                                                        iMinSlot = iSlot;
                                                }
                                        }
                                        // Either the centred slot or, after a shift, the first
                                        // free one.
                                        item.Slot = iMinSlot;
                                        iMinSlot++;
                                }
                        }
                }
                /// <summary>
                /// Lays rows out top to bottom, centring each control in a column of width iXExt,
                /// with columns spaced by iXDelta. Example: start 10, slot 2, iXExt 100, iXDelta
                /// 20, width 80 gives Left 10 + 2 * 120 + 10 = 260; a control wider than iXExt gets
                /// a negative offset. Each row is as tall as its tallest control, plus iYDelta.
                /// iXMaxPos is the largest Right, and iYMaxPos is the Y after the last row,
                /// trailing iYDelta included.
                /// </summary>
                private void PlaceItems(int iXStartPos, int iYStartPos, int iXDelta, int iYDelta, int iXExt, out int iXMaxPos, out int iYMaxPos)
                {
                        iXMaxPos = 0;
                        iYMaxPos = 0;
                        // Build a list of the items in the hierarchy indexed by depth
                        List<List<IItem>> arrAllItems = BuildListItems();

                        SetItemsSlot(arrAllItems);

                        // Start at initial Y position and iterate for all depths
                        int iYPos = iYStartPos;
                        int iLineHeight;
                        Control itemControl;

                        foreach (List<IItem> arrItems in arrAllItems)
                        {
                                iLineHeight = 0;
                                // for each items at a given depth
                                foreach (IItem item in arrItems)
                                {
                                        itemControl = item as Control;
                                        if (itemControl.Height > iLineHeight)
                                        {
                                                iLineHeight = itemControl.Height;
                                        }
                                        itemControl.Left = iXStartPos + item.Slot * (iXExt + iXDelta) + (iXExt - itemControl.Width) / 2;
                                        itemControl.Top = iYPos;
                                        if (itemControl.Right > iXMaxPos)
                                        {
                                                iXMaxPos = itemControl.Right;
                                        }
                                }
                                // Add the height of this line and the offset to the initial ypos 
                                iYPos += iLineHeight + iYDelta;
                        }
                        // Finally set the panel size based on the largest x and y position
                        iYMaxPos = iYPos;
                }

                /// <summary>
                /// This method allows to position all the items of the tree.
                /// </summary>
                /// <param name="iXStartPos"></param>
                /// <param name="iYStartPos"></param>
                /// <param name="iXDelta">the offest between each item in the x direction</param>
                /// <param name="iYDelta">the offfset betwwen each item in the y direction</param>
                /// <param name="iXExt">the "width" wich will be reserved for every item</param>
                public virtual void PlaceItems(int iXStartPos, int iYStartPos, int iXDelta, int iYDelta, int iXExt)
                {
                        int iXMaxPos, iYMaxPos;
                        PlaceItems(iXStartPos, iYStartPos, iXDelta, iYDelta, iXExt, out iXMaxPos, out iYMaxPos);
                        // The panel is sized to the outermost item extents so the connectors drawn
                        // on it fit, then Refresh repaints them at the new positions.
                        this.Size = new Size(iXMaxPos, iYMaxPos);
                        Refresh();
                }

                public List<IConnector> Connectors
                {
                        get
                        {
                                return m_arrConnectors;
                        }
                }

                /// <summary>
                /// Returns null when connectors are hidden or none is hit. When several are hit,
                /// the shortest total path wins, and a tie keeps the earliest in m_arrConnectors,
                /// which follows AddItem order.
                /// </summary>
                public IConnector FindConnectorAtPoint(Point pt)
                {
                        IConnector connector = null;
                        int iDistancetoReturn = int.MaxValue;
                        if (ShowConnectors)
                        {
                                int iDistance;
                                foreach (IConnector testConnector in m_arrConnectors)
                                {
                                        if (testConnector.IsPointOnConnector(pt, out iDistance))
                                        {
                                                if (iDistance < iDistancetoReturn)
                                                {
                                                        iDistancetoReturn = iDistance;
                                                        connector = testConnector;
                                                }
                                        }
                                }
                        }
                        return connector;
                }

                /// <summary>
                /// Hides the panel while fonts change; the panel stays hidden here, and the
                /// subclass's Redraw runs last.
                /// </summary>
                public void SetFont()
                {
                        this.Visible = false;
                        SetFont(m_arrRootItems);
                        Redraw();
                }
                /// <summary>
                /// Recurses only below PanelItem items; the subtree of any other item is skipped.
                /// </summary>
                private void SetFont(List<IItem> lst)
                {
                        foreach (IItem item in lst)
                        {
                                if (item is PanelItem)
                                {
                                        (item as PanelItem).SetFont();
                                        SetFont(item.Childs);
                                }
                        }
                }
                /// <summary>
                /// Called by SetFont once the fonts have changed; each subclass defines it.
                /// </summary>
                protected abstract void Redraw();
                #region Component Designer generated code
                /// <summary> 
                /// Required designer variable.
                /// </summary>
                private System.ComponentModel.IContainer components = null;

                /// <summary> 
                /// Clean up any resources being used.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        if (disposing && (components != null))
                        {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                /// <summary> 
                /// Required method for Designer support - do not modify 
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
                {
                        this.SuspendLayout();
                        // 
                        // DisplayPanel
                        // 
                        this.Size = new System.Drawing.Size(80, 60);
                        this.ResumeLayout(false);
                }

                #endregion
        }
}
