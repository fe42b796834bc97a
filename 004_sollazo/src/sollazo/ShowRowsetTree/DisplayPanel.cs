/*
 * Lays out a forest of item controls as a tree diagram. Each depth becomes a row, and each item
 * gets a horizontal slot so that a parent sits centred over its children. Parent–child links are
 * drawn as elbow connector lines on the panel surface. AddRootItem adds an item's whole subtree as
 * child controls and creates one connector per parent–child edge. PlaceItems then groups items by
 * depth, assigns slots bottom-up and positions the controls, and OnPaint draws the connectors over
 * the background. Selection goes through TriggerItemClicked, which keeps the shared selection list
 * in step with each object's Selected flag. At most one tooltip exists at a time, tagged with the
 * object it describes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DalteRia;

namespace sollazo.ShowRowsetTree
{
  public abstract class DisplayPanel : Panel
  {
		/// <summary>
		/// Win32 TrackMouseEvent flags: TME_HOVER asks for one more hover notification, and
		/// HOVER_DEFAULT uses the system hover delay.
		/// </summary>
		private const uint TME_HOVER = 0x00000001;
		private const uint TME_LEAVE = 0x00000002;
		private const uint HOVER_DEFAULT = 0xFFFFFFFF;
		/// <summary>
		/// Managed mirror of the Win32 TRACKMOUSEEVENT structure. The sequential layout keeps the
		/// field order the native call expects, and cbSize must hold the marshalled size of the
		/// structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct TRACKMOUSEEVENT
		{
			public uint cbSize;
			public uint dwFlags;
			public IntPtr hwndTrack;
			public uint dwHoverTime;
		}

		[DllImport("user32.dll")]
		private static extern bool TrackMouseEvent(ref TRACKMOUSEEVENT lpEventTrack);


    public delegate void ItemClickedEventDelegate(object sender, ItemClickedEventArgs e);
    public delegate void SubItemSelectionChangedEventDelegate(object sender, SubItemSelectionChangedEventArgs e);

    public event ItemClickedEventDelegate ItemClicked;
    public event SubItemSelectionChangedEventDelegate SubItemSelectionChanged;

    // widgets
    private IContainer components;

    /// <summary>
    /// Objects currently selected, each with Selected set to true. Clicking an item clears the
    /// list, while clicking a connector swaps out only the first connector it holds, so selected
    /// items stay selected alongside a connector.
    /// </summary>
    protected List<ISelectable> m_itemSelectedList = new List<ISelectable>(4);

    /// <summary>
    /// The values are distinct bits, so a Type can be tested with a mask. Connector checks the Join
    /// bit to choose its pen and its tooltip text.
    /// </summary>
    public enum ItemTypeE
    {
      RowsetTreeDefNode = 0x001,
      Table = 0x002,
      Logical = 0x004,
      Physical = 0x008,
      Join = 0x0010
    };

    /// <summary>
    /// Called by SetFont after the fonts change, while the panel is hidden.
    /// </summary>
    protected abstract void Redraw();

    public class ItemClickedEventArgs : EventArgs
    {
      private ISelectable m_itemClicked;

      public ItemClickedEventArgs(ISelectable itemClicked)
        : base()
      {
        m_itemClicked = itemClicked;
      }

      public ISelectable ItemClicked
      { get { return m_itemClicked; } }
    }


    public class SubItemSelectionChangedEventArgs : EventArgs
    {
      private string m_strSubItemName;
      private string m_strSubItemTag;

      public SubItemSelectionChangedEventArgs(string strSubItemName, string strSubItemTag)
        : base()
      {
        m_strSubItemName = strSubItemName;
        m_strSubItemTag = strSubItemTag;
      }

      public string SubItemName
      { get { return m_strSubItemName; } }

      public string SubItemTag
      { get { return m_strSubItemTag; } }
    }

    /// <summary>
    /// A line between two items. IsPointOnConnector reports a hit and, through iDistance, a value
    /// that FindConnectorAtPoint minimises to pick among overlapping hits.
    /// </summary>
    public interface IConnector : ISelectable
    {
      string Name
      { get; }

      IItem FirstItem
      { get;
        set;
      }

      IItem SecondItem
      { get;
        set;
      }

      void DrawConnector(PaintEventArgs e);

      bool IsPointOnConnector(Point pt, out int iDistance);

      string ToolTipText
      { get;
      }
    }

    /// <summary>
    /// An item in the tree. Childs drives layout depth and connector creation, and Slot is the
    /// horizontal column index written by SetItemsSlot. Layout, AddItem and EnsureVisible cast each
    /// item to Control, so implementations are expected to be controls.
    /// </summary>
    public interface IItem : ISelectable
    {
      string Name
      { get;
      }

      IItem FatherItem
      { get;
      }

      List<IItem> Childs
      { get;
      }

      int Slot
      { get;
        set;
      }

      ItemTypeE Type
      { get;
        set;
      }

      RowsetTreeDefNode RowsetTreeDefNode
      { get;
      }
    }


    public interface ISelectable
    {
      bool Selected
      { get;
        set;
      }
    }


    /// <summary>
    /// Top-level items in the order they were added; layout, counting and searches walk the tree
    /// down from here.
    /// </summary>
    private List<IItem> m_arrRootItems;
    /// <summary>
    /// One connector per parent–child edge, in the depth-first order in which AddItem creates them.
    /// </summary>
    private List<IConnector> m_arrConnectors;
    private bool m_bShowConnectors;
    /// <summary>
    /// Null whenever no tooltip is shown. Every caller of ShowTooltip checks for null first, so at
    /// most one tooltip exists.
    /// </summary>
    private ToolTip m_tooltip;


    public DisplayPanel()
    {
      InitializeComponent();
      m_arrConnectors = new List<IConnector>(128);
      m_arrRootItems = new List<IItem>(32);
      m_bShowConnectors = true;
      m_tooltip = null;
    }

    public List<IItem> RootItems
    { get { return m_arrRootItems; } }

    /// <summary>
    /// Refreshes only on a real change. While false, connectors are neither painted nor returned by
    /// FindConnectorAtPoint, so they cannot be clicked or hovered.
    /// </summary>
    public bool ShowConnectors
    { get { return m_bShowConnectors; }
      set
      {  if (m_bShowConnectors != value)
         {  m_bShowConnectors = value;
            Refresh();
         }
      }
    }

    protected virtual void OnItemClicked(ItemClickedEventArgs e)
    { if (ItemClicked != null)
        ItemClicked(this, e);
    }

    /// <summary>
    /// Raises the event with the original source as sender rather than this panel.
    /// </summary>
    protected virtual void OnSubItemSelectionChanged(object oSource, SubItemSelectionChangedEventArgs e)
    { if (SubItemSelectionChanged != null)
        SubItemSelectionChanged(oSource, e);
    }

    /// <summary>
    /// A connector click deselects and removes only the first connector found in the selection
    /// list, keeping selected items. An item click deselects and clears everything. A null argument
    /// changes no selection, but the event is still raised with null. Deselecting a connector
    /// repaints it at once through its Selected setter.
    /// </summary>
    public void TriggerItemClicked(ISelectable itemCliked)
    { IConnector connConnected = null;
      int i = 0;

      if (itemCliked is IConnector)
      {  while ((connConnected == null) && (i < m_itemSelectedList.Count))
         {  if (m_itemSelectedList[i] is IConnector)
            { m_itemSelectedList[i].Selected = false;
              connConnected = m_itemSelectedList[i] as IConnector;
            }
            ++i;
         }
         if (connConnected != null)
            m_itemSelectedList.Remove(connConnected);
      }
      else if (itemCliked is IItem)
      { foreach (ISelectable item in m_itemSelectedList)
          item.Selected = false;
        m_itemSelectedList.Clear();
      }

      if (itemCliked != null)
      { itemCliked.Selected = true;
        m_itemSelectedList.Add(itemCliked);
      }

      OnItemClicked(new ItemClickedEventArgs(itemCliked));
    }

    /// <summary>
    /// While true, TriggerSubItemSelectionChanged drops events. It is set and cleared by the
    /// protected Suspend/Resume pair with no nesting count, so a single Resume re-enables events.
    /// </summary>
    bool m_bSuspendItemSelectionEvent = false;
    public void TriggerSubItemSelectionChanged(object oSource, string strSubItemName, string strSubItemTag)
    {  if (!m_bSuspendItemSelectionEvent)
          OnSubItemSelectionChanged(oSource, new SubItemSelectionChangedEventArgs(strSubItemName, strSubItemTag));
    }

    /// <summary>
    /// Names the connector "first -&gt; second" from the two item names. Derived panels can
    /// override this to supply their own connector.
    /// </summary>
    protected virtual IConnector CreateConnector(IItem itemFirst, IItem itemSecond)
    { IConnector conn;

      conn = new Connector(this, itemFirst.Name + " -> " + itemSecond.Name);
      conn.FirstItem = itemFirst;
      conn.SecondItem = itemSecond;

      return conn;
    }

    /// <summary>
    /// Adds the item and, recursively, its whole subtree as child controls. Only PanelItem
    /// instances get the hover, leave and move handlers that drive row tooltips. A connector is
    /// created for each parent–child pair after that child's subtree has been added.
    /// </summary>
    private void AddItem(IItem item)
    { if (item is PanelItem)
      { PanelItem itemPanelItem = item as PanelItem;
        itemPanelItem.ItemMouseHover += new ListViewItemMouseHoverEventHandler(OnItemMouseHover);
        itemPanelItem.MouseLeave += new EventHandler(OnItemMouseLeave);
        itemPanelItem.MouseMove += new MouseEventHandler(OnItemMouseMove);
        Controls.Add(itemPanelItem);
      }
      else
        Controls.Add(item as Control);

      foreach (IItem itemChild in item.Childs)
      { AddItem(itemChild);
        m_arrConnectors.Add(CreateConnector(item, itemChild));
      }
    }

    /// <summary>
    /// The sender is treated as a list view. Over empty space, the first column header's Tag, when
    /// set, becomes tooltip text with the header as owner. Over a row, a tooltip owned by anything
    /// other than that row is closed.
    /// </summary>
    private void OnItemMouseMove(object sender, MouseEventArgs e)
    {
       ListViewItem item = (sender as ListView).GetItemAt(e.X, e.Y);

       if (item == null)
       { ColumnHeader header = (sender as CustomListView).Columns[0];
         if ((header.Tag != null) && (m_tooltip == null))
           ShowTooltip(header.Text, header.Tag.ToString(), header);
         return;
       }

       if ((m_tooltip != null) && (item != m_tooltip.Tag) && (m_tooltip != null))
         HideTooltip();
    }

    /// <summary>
    /// Shows the hovered row's tooltip unless one is already open.
    /// </summary>
    private void OnItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
    {
       if (m_tooltip == null)
         ShowTooltip(e.Item.Name, e.Item.ToolTipText, e.Item);
    }

    private void OnItemMouseLeave(object sender, EventArgs e)
    {
      if (m_tooltip != null)
        HideTooltip();
    }

    public void AddRootItem(IItem itemRoot)
    { m_arrRootItems.Add(itemRoot);

      AddItem(itemRoot);
    }

    //*****************************
    // L A Y O U T
    //*****************************

    private void FillListItems(List<List<IItem>> arrAllItems, List<IItem> arrItems, int iDepth)
    {
      // Groups items by depth in preorder, so each depth's list runs left to right in tree order.
      // For example, roots A (children B, C) and D (child E) give depth 0 [A, D] and depth 1 [B,
      // C, E]. A depth list is created the first time that depth is reached; empty child lists add
      // nothing.
      if (arrItems.Count != 0)
      { if (iDepth >= arrAllItems.Count)
          arrAllItems.Add(new List<IItem>(128));

        foreach (IItem item in arrItems)
        { arrAllItems[iDepth].Add(item);
          FillListItems(arrAllItems, item.Childs, iDepth+1);
        }
      }
    }

    private List<List<IItem>> BuildListItems()
    { List<List<IItem>> arrAllItems = new List<List<IItem>>(16);

      FillListItems(arrAllItems, m_arrRootItems, 0);

      return arrAllItems;
    }

    /// <summary>
    /// At each depth from iDepth down, shifts by iOffset the first child of itemFather and every
    /// item after it in that depth. The first shifted item that has children becomes the anchor for
    /// the next depth, where, by preorder, its children start the part of that row that must move.
    /// </summary>
    private void MoveItemsFromNSlot(List<List<IItem>> arrAllItems, int iDepth, IItem itemFather, int iOffset)
    { bool bFind;

      for (int i = arrAllItems.Count; iDepth < i; ++iDepth)
      {  bFind = false;
         foreach (IItem item in arrAllItems[iDepth])
         { if (!bFind && (item.FatherItem == itemFather))
           { bFind = true;
             itemFather = null; // accept all childs
           }
          
           if (bFind)
           { item.Slot += iOffset;
             if ((item.Childs.Count !=0) && (itemFather == null))
               itemFather = item;
           }
         }
      }
    }

    /// <summary>
    /// Assigns slots bottom-up, deepest row first. At each depth a childless item takes the next
    /// free slot. A parent takes the middle of its children's span, moving right first if that
    /// middle would collide with the previous item in its row.
    /// </summary>
    private void SetItemsSlot(List<List<IItem>> arrAllItems)
    { int iDepth = arrAllItems.Count;
      int iSlot, iSlotCurrent;

      while (iDepth != 0)
      { --iDepth;
        iSlot = 0;
        foreach (IItem item in arrAllItems[iDepth])
        { if (item.Childs.Count != 0)
          { iSlotCurrent = item.Childs[0].Slot;
            // Middle of the span: first + ((last - first + 2) / 2) - 1. Children at 2..5 give 2 +
            // 2 - 1 = 3, children at 0..1 give 0, and a single child at 4 gives 4.
            iSlotCurrent += ((item.Childs[item.Childs.Count-1].Slot - item.Childs[0].Slot + 2) / 2) - 1;
            // The middle lies left of the next free slot, so the parent's subtree and everything
            // right of it below are shifted by the difference. After that, iSlot equals the
            // shifted middle, which the parent then takes.
            if (iSlotCurrent < iSlot)
              MoveItemsFromNSlot(arrAllItems, iDepth+1, item, iSlot - iSlotCurrent);
            else
              iSlot = iSlotCurrent;
          }
          item.Slot = iSlot;
          iSlot += 1;
        }
      }
    }

    /// <summary>
    /// Positions every item control. Each depth is one row whose height is its tallest control, and
    /// each slot is a column of width iXExt plus gap iXDelta, with the control centred in it. For
    /// example, start 10, slot 2, iXExt 100, iXDelta 20 and width 80 give Left = 10 + 240 + 10 =
    /// 260. iXMaxPos is the rightmost control edge, and iYMaxPos is the y after the last row,
    /// including a trailing iYDelta.
    /// </summary>
    private void PlaceItems(int iXStartPos, int iYStartPos, int iXDelta, int iYDelta, int iXExt, out int iXMaxPos, out int iYMaxPos)
    { List<List<IItem>> arrAllItems = BuildListItems();
      int iY, iYMax;
      Control control;

      iXMaxPos = 0;
      iYMaxPos = 0;
      
      SetItemsSlot(arrAllItems);

      iY = iYStartPos;
      foreach (List<IItem> arrDepth in arrAllItems)
      { iYMax = 0;
        foreach (IItem item in arrDepth)
        { control = item as Control;
          if (control.Height > iYMax)
            iYMax = control.Height;
          control.Left = iXStartPos + (item.Slot * (iXExt + iXDelta)) + ((iXExt - control.Width ) / 2);
          control.Top = iY;
          if (control.Right > iXMaxPos)
            iXMaxPos = control.Right;

        }
        iY += iYMax + iYDelta;
      }

      iYMaxPos = iY;
    }

    /// <summary>
    /// Lays the items out, then sizes the panel to the extents so a scrolling parent can reach
    /// everything, and repaints the connectors.
    /// </summary>
    public virtual void PlaceItems(int iXStartPos, int iYStartPos, int iXDelta, int iYDelta, int iXExt)
    { int iX, iY;

      PlaceItems(iXStartPos, iYStartPos, iXDelta, iYDelta, iXExt, out iX, out iY);

      Size = new Size(iX, iY);
      Refresh();
    }

    public List<IConnector> Connectors
    { get { return m_arrConnectors; } }


    /// <summary>
    /// Connectors are drawn on the panel surface after the base paint, so the lines run in the gaps
    /// between the item controls.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      if (ShowConnectors)
      { foreach (IConnector conn in m_arrConnectors)
          conn.DrawConnector(e);
      }
    }

    /// <summary>
    /// Among connectors that report a hit, returns the one with the smallest iDistance, which
    /// Connector sets to its whole path length, so the shortest overlapping connector wins. Returns
    /// null when nothing is hit or connectors are hidden.
    /// </summary>
    public IConnector FindConnectorAtPoint(Point pt)
    { IConnector connFind = null;
      int iDistance, iDistanceMin;

      iDistanceMin = int.MaxValue;
      if (ShowConnectors)
      { foreach (IConnector conn in m_arrConnectors)
        {  if (conn.IsPointOnConnector(pt, out iDistance))
           { if (iDistance < iDistanceMin)
             { iDistanceMin = iDistance;
               connFind = conn;
             }
           }
        }
      }

      return connFind;
    }

    /// <summary>
    /// Focus moves to the panel before the selection event is raised.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {  base.OnMouseClick(e);

       IConnector conn = FindConnectorAtPoint(new Point(e.X, e.Y));

       if (conn != null)
       { Focus();
         TriggerItemClicked(conn);
       }
    }


    /// <summary>
    /// Closes an open tooltip once the cursor is no longer over the connector that owns it. A
    /// tooltip owned by a row or header is also closed here, since no connector can match its tag.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      if (m_tooltip != null)
      { Point pt;
        IConnector connOver;

        pt = PointToClient(Control.MousePosition);
        connOver = FindConnectorAtPoint(pt);
        if ((connOver == null) || (m_tooltip.Tag != connOver))
        {  m_tooltip.Dispose();
           m_tooltip = null;
        }
      }
    }

    /// <summary>
    /// MouseHover carries no position, so the cursor is read and converted to client coordinates.
    /// WinForms raises MouseHover once per entry, so TrackMouseEvent with TME_HOVER re-arms hover
    /// tracking. This lets later hovers over other connectors open tooltips without the mouse
    /// leaving the panel.
    /// </summary>
    protected override void OnMouseHover(EventArgs e)
    {
      base.OnMouseHover(e);
      Point pt;
      IConnector connOver;

      pt = PointToClient(Control.MousePosition);
      connOver = FindConnectorAtPoint(pt);
      if ((connOver != null) && (m_tooltip == null))
        ShowTooltip(connOver.Name, connOver.ToolTipText, connOver);

      TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
      tme.hwndTrack = Handle;
      tme.dwFlags = TME_HOVER;
			tme.dwHoverTime = HOVER_DEFAULT;
			tme.cbSize = (uint)Marshal.SizeOf(tme);
			// a Windows call (Mono's user32 has none)
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				TrackMouseEvent(ref tme);
    }

    /// <summary>
    /// Shows the tooltip 10 pixels right of and below the cursor, relative to this panel. Tag
    /// records the owner so the move handlers can tell when the cursor has left it. Column-header
    /// tooltips get a warning icon, and all others an info icon.
    /// </summary>
    private void ShowTooltip(string strName, string strToolTipText, object item)
    {
      Point pt = PointToClient(Control.MousePosition);
      m_tooltip = new ToolTip();
      m_tooltip.ToolTipIcon = item is ColumnHeader ? ToolTipIcon.Warning : ToolTipIcon.Info;
      m_tooltip.UseFading = true;
      m_tooltip.UseAnimation = true;
      m_tooltip.Active = true;
      m_tooltip.ToolTipTitle = strName;
      m_tooltip.Tag = item;
      m_tooltip.Show(strToolTipText, this, pt.X + 10, pt.Y + 10);
    }

    private void HideTooltip()
    { m_tooltip.Dispose();
      m_tooltip = null;
    }

    /// <summary>
    /// Counts every item in the forest: each list's own size plus, recursively, all descendants of
    /// each item.
    /// </summary>
    private int GetItemCount(List<IItem> items)
    { int iCount = items.Count;

      foreach (IItem item in items)
        iCount += GetItemCount(item.Childs);

      return iCount;
    }

    public int ItemCount
    { get { return GetItemCount(m_arrRootItems); } }

    /// <summary>
    /// Controls are copied out first because Controls.Clear empties the collection, and each one is
    /// disposed only after removal. Connectors and roots are dropped as well, so a new tree can be
    /// added from scratch.
    /// </summary>
    public void Clear()
    { List<Control> arrControls = new List<Control>(Controls.Count);

      foreach (Control control in Controls)
        arrControls.Add(control);

      Controls.Clear();
      m_arrConnectors.Clear();
      m_arrRootItems.Clear();

      foreach (Control control in arrControls)
        control.Dispose();
    }

    /// <summary>
    /// Every item is cast to PanelItem. All matches across the forest are collected in preorder, so
    /// one node can map to several items.
    /// </summary>
    private void FindItem(IItem itemRoot, RowsetTreeDefNode node, ref List<IItem> lstItemFound)
    {
      if ((itemRoot as PanelItem).RowsetTreeDefNode == node)
        lstItemFound.Add(itemRoot);

      for (int i = 0; i < itemRoot.Childs.Count; ++i)
        FindItem(itemRoot.Childs[i], node, ref lstItemFound);
    }

    public List<IItem> Find(RowsetTreeDefNode node)
    { List<IItem> lstItemFound = new List<IItem>(4);

      for (int i = 0; i < m_arrRootItems.Count; ++i)
        FindItem(m_arrRootItems[i], node, ref lstItemFound);

      return lstItemFound;
    }

    /// <summary>
    /// Requires the parent to be a Panel, which does the scrolling.
    /// </summary>
    public void EnsureVisible(IItem item)
    { Control control = item as Control;

      (this.Parent as Panel).ScrollControlIntoView(control);
    }

    /// <summary>
    /// Deselects the first connector in the selection list, then selects every connector whose two
    /// ends refer to the same RowsetTreeDefNode pair as the given one. The given connector need not
    /// belong to this panel. Unlike TriggerItemClicked, no ItemClicked event is raised.
    /// </summary>
    public void SelectConnector(IConnector connector)
    {
      IConnector connSelected = null;
      int i = 0;

      while ((connSelected == null) && (i < m_itemSelectedList.Count))
      { if (m_itemSelectedList[i] is IConnector)
        {  m_itemSelectedList[i].Selected = false;
           connSelected = m_itemSelectedList[i] as IConnector;
        }
        ++i;  
      }
      if (connSelected != null)
        m_itemSelectedList.Remove(connSelected);

      foreach (IConnector conn in m_arrConnectors)
      {  if ((connector.FirstItem.RowsetTreeDefNode == conn.FirstItem.RowsetTreeDefNode) && (connector.SecondItem.RowsetTreeDefNode == conn.SecondItem.RowsetTreeDefNode))
         {  conn.Selected = true;
            m_itemSelectedList.Add(conn);
         }
      }
    }

    protected void SuspendItemSelectionEvent()
    { m_bSuspendItemSelectionEvent = true;
    }

    protected void ResumeItemSelectionEvent()
    { m_bSuspendItemSelectionEvent = false;
    }

    /// <summary>
    /// Hides the panel while the fonts change, then leaves redrawing to the derived Redraw. The
    /// panel stays hidden unless Redraw shows it again.
    /// </summary>
    public void SetFont()
    { Visible = false;
      SetFont(m_arrRootItems);
      Redraw();
    }

    /// <summary>
    /// Recursion stops at items that are not PanelItem, so their children are not visited.
    /// </summary>
    private void SetFont(List<IItem> lst)
    {  foreach (IItem item in lst)
       {  if (item is PanelItem)
          {  (item as PanelItem).SetFont();
             SetFont(item.Childs);
          }
       }
    }
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
       this.SuspendLayout();
    
      this.Size = new Size(80,60);
  
      this.ResumeLayout(false);

    }
    #endregion

      protected override void Dispose( bool disposing )
      {
          if( disposing )
          {
              if( components != null )
                  components.Dispose();
          }
          base.Dispose( disposing );
      }
  }


  /// <summary>
  /// Elbow line between two items on a DisplayPanel. Its path is recomputed from the two controls'
  /// current bounds on every draw and hit test, so it follows the items after layout.
  /// </summary>
  public class Connector : DisplayPanel.IConnector
  { private string m_strName;
    private DisplayPanel.IItem m_itemFirst;
    private DisplayPanel.IItem m_itemSecond;
    private DisplayPanel m_dispPanelFather;
    private bool m_bSelected;
    /// <summary>
    /// The pens are static, created once on the first construction and shared by every connector.
    /// The eraser pen takes the back colour of the panel passed at that moment.
    /// </summary>
    private static Pen m_penType0 = null;
    private static Pen m_penType0Selected = null;
    private static Pen m_penTypeOther = null;
    private static Pen m_penTypeOtherSelected = null;
    private static Pen m_penLineEraser = null;
    /// <summary>
    /// Translated tooltip labels set by Init. Before Init they are null, which string concatenation
    /// treats as empty.
    /// </summary>
    static string m_strType;
    static string m_strZeroN;
    static string m_strZeroOne;
    static string m_strFatherChild;

    public enum CardinalityE
    { ZeroToMany = 0,
      ZeroToOne,
      Unkown
    }

    public Connector(DisplayPanel dispPanelFather, string strName)
    {
      m_strName = strName;
      m_dispPanelFather = dispPanelFather;

      if (m_penType0 == null)
      { m_penTypeOther = new Pen(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.White, Color.Black));
        m_penTypeOtherSelected = new Pen(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.White, Color.Black), 3);
        m_penType0 = Pens.Black;
        m_penType0Selected = new Pen(Color.Black, 3);
        m_penLineEraser = new Pen(dispPanelFather.BackColor, 3);
      }
    }

    internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
    {
      m_strType = translator.GetItemText("Type", "Text");
      m_strZeroN = translator.GetItemText("ZeroN", "Text");
      m_strZeroOne = translator.GetItemText("ZeroOne", "Text");
      m_strFatherChild = translator.GetItemText("FatherChild", "Text");
    }

    public string Name
    { get { return m_strName; } }

    public DisplayPanel.IItem FirstItem
    { get { return m_itemFirst; }
      set { m_itemFirst = value; }
    }

    public DisplayPanel.IItem SecondItem
    { get { return m_itemSecond; }
      set { m_itemSecond = value; }
    }

    /// <summary>
    /// Builds the path from the bottom centre of the upper control to the top centre of the lower
    /// one. Centres less than 2 pixels apart are snapped into one vertical segment. Otherwise the
    /// path goes down to the middle height, across, and down again: (50,40) and (150,100) give
    /// (50,40), (50,70), (150,70), (150,100). Every segment is horizontal or vertical.
    /// </summary>
    private List<Point> ConnectionPoints()
    { List<Point> points = new List<Point>(4);
      Control controlFirst, controlSecond;
      Point ptFirst, ptSecond, pt1, pt2;

      controlFirst = m_itemFirst as Control;
      controlSecond = m_itemSecond as Control;
      if (controlFirst.Top > controlSecond.Top)
      { Control tmp= controlFirst;
        controlFirst = controlSecond;
        controlSecond = tmp;
      }
      ptFirst = new Point(controlFirst.Left + (controlFirst.Width / 2), controlFirst.Bottom);
      ptSecond = new Point(controlSecond.Left + (controlSecond.Width / 2), controlSecond.Top);
      if (Math.Abs(ptFirst.X - ptSecond.X) < 2)
        ptSecond.X = ptFirst.X;
      pt1 = new Point();
      pt2 = new Point();
      points.Add(ptFirst);
      if (ptFirst.X != ptSecond.X)
      { pt1.X = ptFirst.X;
        pt2.X = ptSecond.X;
        pt1.Y = (ptFirst.Y + ptSecond.Y) / 2;
        pt2.Y = pt1.Y;
        points.Add(pt1);
        points.Add(pt2);
      }
      points.Add(ptSecond);

      return points;
    }

    /// <summary>
    /// Repaints this connector at once, outside the paint cycle. The current path is overdrawn with
    /// a 3-pixel line in the background colour to wipe a thick selected line, then drawn again with
    /// the pen for the new selection state.
    /// </summary>
    private void RedrawConnector()
    {  Graphics g = m_dispPanelFather.CreateGraphics();

       if ((m_itemFirst != null) && (m_itemSecond != null))
       { List<Point> arrPoints = ConnectionPoints();
         bool bFirst = true;
         Point pt1 = new Point();
         foreach (Point pt2 in arrPoints)
         {  if (bFirst)
            {  pt1 = pt2;
               bFirst = false;
            }
            else
            {  Point ptTemp = pt1;
               pt1 = pt2;
               g.DrawLine(m_penLineEraser, pt1, ptTemp);
            }
         }
       }

       DrawConnector(new PaintEventArgs(g, m_dispPanelFather.ClientRectangle));

       g.Dispose();
    }

    public void DrawConnector(PaintEventArgs e)
    { if ((m_itemFirst != null) && (m_itemSecond != null))
      { Pen pen;

        if (m_bSelected)
          pen = (m_itemSecond.Type & DisplayPanel.ItemTypeE.Join) == 0 ? m_penType0Selected : m_penTypeOtherSelected;
        else
          pen = (m_itemSecond.Type & DisplayPanel.ItemTypeE.Join) == 0 ? m_penType0 : m_penTypeOther;

        Point ptPrevious, ptCurrent;
        List<Point> arrPoints = ConnectionPoints();
        bool bFirst = true;

        ptPrevious = new Point();
        foreach (Point pt in arrPoints)
        {
          if (bFirst)
          { ptPrevious = pt;
            bFirst = false;
          }
          else
          {
            ptCurrent = ptPrevious;
            ptPrevious = pt;
            e.Graphics.DrawLine(pen, ptPrevious, ptCurrent);
          }
        }
      }
    }

    /// <summary>
    /// Handles only axis-aligned segments, which is all ConnectionPoints produces; any segment with
    /// differing X is treated as horizontal. The point must be strictly within iTolerance across
    /// the segment and within its span, ends included, along it.
    /// </summary>
    private bool IsPointInLine(Point pt, Point ptStart, Point ptEnd, int iTolerance)
    { bool bReturn = false;
      int iMin, iMax;

      if (ptStart.X == ptEnd.X)  // V line
      { if (Math.Abs(ptStart.X - pt.X) < iTolerance)
        { iMin = Math.Min(ptStart.Y, ptEnd.Y);
          iMax = Math.Max(ptStart.Y, ptEnd.Y);
          if ((pt.Y >= iMin) && (pt.Y <= iMax))
            bReturn = true;
        }
      }
      else                      // H line
      { if (Math.Abs(ptStart.Y - pt.Y) < iTolerance)
        { iMin = Math.Min(ptStart.X, ptEnd.X);
          iMax = Math.Max(ptStart.X, ptEnd.X);
          if ((pt.X >= iMin) && (pt.X <= iMax))
            bReturn = true;
        }
      }


      return bReturn;
    }

    /// <summary>
    /// Hit-tests each segment with a 5-pixel tolerance. iDistance is the summed length of all
    /// segments, whether hit or not, and is 0 when either end is missing.
    /// </summary>
    public bool IsPointOnConnector(Point pt, out int iDistance)
    { bool bFind = false;

      iDistance = 0;

      if ((m_itemFirst != null) && (m_itemSecond != null))
      { List<Point> arrPoints = ConnectionPoints();
        bool bFirst = true;
        Point ptPrevious = new Point();
        Point ptCurrent;

        foreach (Point ptPoint in arrPoints)
        { if (bFirst)
          {  ptPrevious = ptPoint;
             bFirst = false;
          }
          else
          {  ptCurrent = ptPrevious;
             ptPrevious = ptPoint;
             iDistance += Math.Abs(ptCurrent.Y - ptPrevious.Y) + Math.Abs(ptCurrent.X - ptPrevious.X);
             if (IsPointInLine(pt, ptPrevious, ptCurrent, 5))
               bFind = true;
           }
        }
      }

      return bFind;
    }

    /// <summary>
    /// Builds the name, then the type label with the join kind for Join items or the father-child
    /// label otherwise. A cardinality line is added only when Cardinality is known.
    /// </summary>
    public string ToolTipText
    {get
     { CardinalityE card = Cardinality;
       string strTooltip =  Name;

       strTooltip += "\n" + m_strType + " ";
       strTooltip += (m_itemSecond.Type & DisplayPanel.ItemTypeE.Join) == 0 ? m_strFatherChild : PanelItemTable.GetJoinType(m_itemSecond as PanelItemTable);

       if (card == CardinalityE.ZeroToMany)
         strTooltip += "\n" + m_strZeroN;
       else if (card == CardinalityE.ZeroToOne)
         strTooltip += "\n" + m_strZeroOne;

       return strTooltip;
     }
    }

    /// <summary>
    /// Known only when both ends are PanelItemRowsetTreeDefNode. A child with no primary key
    /// columns gives ZeroToOne, and one with any gives ZeroToMany.
    /// </summary>
    public CardinalityE Cardinality
    { get
      { CardinalityE card = CardinalityE.Unkown;

        if ((FirstItem != null) && (SecondItem != null) && (FirstItem is PanelItemRowsetTreeDefNode) && (SecondItem is PanelItemRowsetTreeDefNode))
        { PanelItemRowsetTreeDefNode itemChild = SecondItem as PanelItemRowsetTreeDefNode;
          string[] arrPKChilds;

          arrPKChilds = itemChild.GetPrimaryKey();
          if (arrPKChilds.Length == 0)
            card = CardinalityE.ZeroToOne;
          else
            card = CardinalityE.ZeroToMany;
        }

        return card;
      }
    }

    /// <summary>
    /// Every set repaints the connector immediately, even when the value does not change.
    /// </summary>
    public bool Selected
    {
      get { return m_bSelected; }
      set
      { m_bSelected = value;
        RedrawConnector();
      }
    }
  }
}
