/*
 * Draws one box of the rowset-tree panel as an owner-drawn, single-column details list: a header
 * with the box name and an optional warning icon, and one row per field. The AttributeE flags kept
 * in each row's Tag pick that row's font, colour and icon. Boxes form a tree because each new box
 * adds itself to its father's Childs, and SetAutoWidth and SetWidth walk that tree. The pens and
 * brushes are statics built on first use by any box, and the fonts are statics set only by
 * SetFontRatio. Focus and row selection are reported to a DisplayPanel parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DalteRia.Toolkit;

namespace sollazo.ShowRowsetTree
{
	public class PanelItem : CustomListView, DisplayPanel.IItem, DisplayPanel.ISelectable
	{
		private const int WM_PAINT = 0xF;
		/// <summary>
		/// Shared by every box; CreatePensAndBrushes builds them together the first time any
		/// instance draws.
		/// </summary>
		private static System.Drawing.Pen m_penNormal = null;
		private static System.Drawing.Pen m_penSelection = null;
		private static System.Drawing.Pen m_penEraser = null;

		/// <summary>
		/// Each value is its own bit, so a row's Tag can combine several with | and each is tested
		/// alone; PrimaryKey | DatabaseLinked gives 0x3.
		/// </summary>
		public enum AttributeE {
			PrimaryKey		= 0x00000001,
			DatabaseLinked	= 0x00000002,
			Join			= 0x00000004,
			Computed		= 0x00000008,
			InError			= 0x00000010,			
		}

		private static System.Drawing.Brush m_brushNormal = null;
		private static System.Drawing.Brush m_brushSelection = null;
		private static System.Drawing.Brush m_brushTxtAct = null;
		private static System.Drawing.Brush m_brushTxtInact = null;
		private static System.Drawing.Brush m_brushFocusRect = null;
		/// <summary>
		/// Both fonts stay null until SetFontRatio is called, and the row, header and width code
		/// draw or measure with them.
		/// </summary>
		private static System.Drawing.Font m_FontBold = null;
		private static System.Drawing.Font m_Font = null;

		/// <summary>
		/// The rowset-tree definition node this box shows; subclasses read it and RowsetTreeDefNode
		/// exposes it.
		/// </summary>
		protected DalteRia.RowsetTreeDefNode m_node = null;
		private List<DisplayPanel.IItem> m_itemsChilds = null;
		private DisplayPanel.IItem m_itemFather = null;
		private int m_iSlot;
		
		private System.Windows.Forms.ImageList m_imageListIcon;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Selection of the box as a whole, separate from the list's row selection; it chooses the
		/// frame pen and the header brush.
		/// </summary>
		private bool m_bSelected = false;
		private DisplayPanel.ItemTypeE m_itemType = DisplayPanel.ItemTypeE.RowsetTreeDefNode;
      
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern IntPtr GetWindowDC(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

		// Constructeur
		public PanelItem(DisplayPanel.IItem itemFather, DalteRia.RowsetTreeDefNode node, string strName, DisplayPanel.ItemTypeE itemType, string strWarnings) 
		{
			// Runs first so that m_imageListIcon exists before any draw code indexes it.
			this.InitializeComponent();
			m_node = node;
			m_itemType = itemType;
			m_itemsChilds = new List<DisplayPanel.IItem>(16);
			m_itemFather = itemFather;
			m_iSlot = 0;
			// Registering with the father here builds the child list as boxes are constructed, and
			// the width methods rely on that list.
			if (itemFather !=  null)
			{
				itemFather.Childs.Add(this);
			}

			System.Windows.Forms.ColumnHeader item = new System.Windows.Forms.ColumnHeader();
			// A width of -2 makes the list view size the column to its header text.
			item.Width = -2;
			item.Text = strName;
			// The header Tag is set only when there are warnings, and OnDrawColumnHeader draws the
			// warning icon on exactly that test.
			if (!string.IsNullOrEmpty(strWarnings))
			{
				item.Tag = strWarnings;
			}

			this.FullRowSelect = true;
			this.MultiSelect = false;
			this.HideSelection = false;
			this.Name = strName;
			this.View = System.Windows.Forms.View.Details;
			this.Columns.Add(item);			
			// With OwnerDraw, painting goes through OnDrawItem, OnDrawSubItem and
			// OnDrawColumnHeader below.
			this.OwnerDraw = true;			
			this.DoubleBuffered = true;
			this.ShowItemToolTips = false;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelItem));
			this.m_imageListIcon = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_imageListIcon
			// 
			this.m_imageListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageListIcon.ImageStream")));
			this.m_imageListIcon.TransparentColor = System.Drawing.Color.Transparent;
			this.m_imageListIcon.Images.SetKeyName(0, "key1.png");
			this.m_imageListIcon.Images.SetKeyName(1, "tables.png");
			this.m_imageListIcon.Images.SetKeyName(2, "calculator.png");
			this.m_imageListIcon.Images.SetKeyName(3, "warning.png");
			this.m_imageListIcon.Images.SetKeyName(4, "date-time.png");
			this.m_imageListIcon.Images.SetKeyName(5, "data_delete.png");
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Only m_penNormal is tested, so the first call by any instance creates all pens and
		/// brushes at once. The eraser takes the parent's back colour at that moment, so Parent
		/// must already be set.
		/// </summary>
		private void CreatePensAndBrushes()
		{
			if (m_penNormal == null)
			{	
				DevComponents.DotNetBar.ColorScheme colorScheme = new DevComponents.DotNetBar.ColorScheme();

				m_penNormal = new Pen(Color.FromArgb(212, 221, 239));
				m_brushNormal = new SolidBrush(Color.FromArgb(212, 221, 239));

				m_penSelection = new Pen(Color.FromArgb(0, 70, 213), 1.0F);
				m_brushSelection = new SolidBrush(Color.FromArgb(212, 221, 239));
		
				// The eraser is 3 pixels wide, so it wipes a band around the frame before the
				// 1-pixel frame is drawn in the current colour.
				m_penEraser = new Pen(this.Parent.BackColor, 3.0F);

				m_brushTxtAct = new SolidBrush(Color.FromArgb(0, 70, 213));
				m_brushTxtInact = new SolidBrush(Color.FromArgb(0, 70, 213));

				m_brushFocusRect = new SolidBrush(colorScheme.ItemHotBackground);
			}
		}	

		/// <summary>
		/// Lets the base control paint first, then draws a frame over the box. On Windows it draws
		/// through the window DC so the frame also covers the non-client area.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{			
			if (msg.Msg == WM_PAINT)
			{
				base.WndProc(ref msg);

				// Mono's windows have no window DC: there the frame is drawn on the window's area
				bool bWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
				IntPtr windowDc = bWindows ? GetWindowDC(msg.HWnd) : IntPtr.Zero;
				System.Drawing.Graphics graph = bWindows ? System.Drawing.Graphics.FromHdc(windowDc) : System.Drawing.Graphics.FromHwnd(msg.HWnd);
				// DrawRectangle covers x through x + width, so subtracting one keeps the frame
				// inside the box; a 100-pixel-wide box is framed from 0 to 99.
				int iWidth = this.Bounds.Width - 1;
				int iHeight = this.Bounds.Height - 1;

				CreatePensAndBrushes();
				graph.DrawRectangle(m_penEraser, 0, 0, iWidth, iHeight);
				graph.DrawRectangle(m_bSelected ? m_penSelection : m_penNormal, 0, 0, iWidth, iHeight);
				graph.Dispose();

				// Only a DC obtained from GetWindowDC has to be released; the FromHwnd path holds
				// none.
				if (bWindows)
					ReleaseDC(msg.HWnd, windowDc);
				msg.Result = IntPtr.Zero;
			}
			else
			{
				base.WndProc (ref msg);
			}
		}

	
		/// <summary>
		/// Rows in the list's selection are filled with the focus brush over the default
		/// background; their text is drawn in OnDrawSubItem.
		/// </summary>
		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			e.DrawBackground();

			if (this.SelectedItems.Contains(e.Item))
			{
				e.Graphics.FillRectangle(m_brushFocusRect, e.Bounds);		
			}

			base.OnDrawItem (e);
		}

		/// <summary>
		/// Text starts after an icon square as tall as the row, plus 2 pixels; with 16-pixel rows
		/// and no small image list it begins at X + 18.
		/// </summary>
		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			Rectangle bounds = e.Bounds;

			int iImageSize = bounds.Height;	
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Near;
				bounds = e.Bounds;
				bounds.X = bounds.X + 2 + iImageSize;
				if (this.SmallImageList != null)
					bounds.X = bounds.X + this.SmallImageList.ImageSize.Width;

				// Every row's Tag must be null or an AttributeE (or its underlying int) for these
				// casts to succeed.
				bool bInError = (e.Item.Tag != null && (((PanelItem.AttributeE) e.Item.Tag) & PanelItem.AttributeE.InError) != 0);

				// Primary keys are drawn in the bold font, and fields in error are drawn in red.
				if (e.Item.Tag != null && (((PanelItem.AttributeE) e.Item.Tag) & PanelItem.AttributeE.PrimaryKey) != 0)
				{				
					e.Graphics.DrawString(e.SubItem.Text, PanelItem.m_FontBold, bInError ? System.Drawing.Brushes.Red : System.Drawing.Brushes.Black, bounds, format);
				}
				else
				{				
					e.Graphics.DrawString(e.SubItem.Text, PanelItem.m_Font, bInError ? System.Drawing.Brushes.Red : System.Drawing.Brushes.Black, bounds, format);				
				}
			}

			// Only one icon is drawn per row, tested in the order PrimaryKey, Join, Computed; rows
			// without a Tag get no icon.
			if (e.Item.Tag != null)
			{
				System.Drawing.Image img = null;

				if ((((PanelItem.AttributeE) e.Item.Tag) & PanelItem.AttributeE.PrimaryKey) != 0)				    
				{
					img = m_imageListIcon.Images[0];
					e.Graphics.DrawImage(img, e.Bounds.Left + 2, e.Bounds.Top, iImageSize, iImageSize);				
				}
				else if ((((PanelItem.AttributeE) e.Item.Tag) & PanelItem.AttributeE.Join) != 0)				    
				{
					img = m_imageListIcon.Images[1];
					e.Graphics.DrawImage(img, e.Bounds.Left + 2, e.Bounds.Top, iImageSize, iImageSize);				
				}
				else if ((((PanelItem.AttributeE) e.Item.Tag) & PanelItem.AttributeE.Computed) != 0)				    
				{
					img = m_imageListIcon.Images[2];
					e.Graphics.DrawImage(img, e.Bounds.Left + 2, e.Bounds.Top, iImageSize, iImageSize);				
				}
				else if ((((PanelItem.AttributeE) e.Item.Tag) & PanelItem.AttributeE.DatabaseLinked) == 0)				    
				{
					img = m_imageListIcon.Images[5];
					e.Graphics.DrawImage(img, e.Bounds.Left + 2, e.Bounds.Top, iImageSize, iImageSize);				
				}

			}

			base.OnDrawSubItem (e);
		}

		/// <summary>
		/// The header is filled according to the box selection, its text is centred vertically, and
		/// a warning icon as tall as the header sits 2 pixels from the right edge.
		/// </summary>
		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			int iImageSize = e.Bounds.Height;
			Rectangle rect;			

			// main rect
			rect = e.Bounds;
						
			// The header can be drawn before the first WM_PAINT frame, so the brushes are made
			// here too.
			this.CreatePensAndBrushes();
			e.Graphics.FillRectangle(m_bSelected ? m_brushSelection : m_brushNormal, e.Bounds);

			// Write primary content
			using (StringFormat format = new StringFormat())
			{
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(e.Header.Text, m_Font, m_bSelected?m_brushTxtAct : m_brushTxtInact, rect, format);
			}

			if (e.Header.Tag != null)
			{
				System.Drawing.Image img = m_imageListIcon.Images[3];
				e.Graphics.DrawImage(img, e.Bounds.Right - iImageSize - 2, e.Bounds.Top, iImageSize, iImageSize);
			}

			base.OnDrawColumnHeader(e);
		}		

		// Mono keeps the rows of a list laid out while its panel is hidden (Redraw, SetFont) over its
		// header: shown, the list is laid out again
		protected override void OnParentVisibleChanged(EventArgs e)
		{
			base.OnParentVisibleChanged(e);
			if (this.Visible)
			{
				this.BeginUpdate();
				this.EndUpdate();
			}
		}
		
		/// <summary>
		/// A real change clears the row selection and invalidates the children so the frame and
		/// header repaint; setting the current value does nothing.
		/// </summary>
		public bool Selected
		{
			get
			{
				return m_bSelected;
			}
			set
			{
				if (value != this.m_bSelected)
				{
					this.SelectedItems.Clear();
					m_bSelected = value;
					this.Invalidate(true);	
				}
			}
		}

		public virtual DisplayPanel.ItemTypeE Type
		{
			get { return m_itemType; }
			set { m_itemType = value; }
		}

		/// <summary>
		/// Sizes the box and returns the widest width in its subtree. The bold name goes in as a
		/// temporary first row, and a column width of -1 fits the content. A row height is then
		/// added for the icon and 4 for margins. Column 80 with rows 16 high gives 80 + 16 + 4 =
		/// 100. The box's own Width keeps its own measure even if a child's result is returned; the
		/// font is restored even when measuring throws.
		/// </summary>
		public int SetAutoWidth()
		{	
			System.Drawing.Font oldFont;
			int iWidth;
			int iChildWidth;
			ColumnHeader col;
												
			oldFont = this.Font;
			try
			{
				this.Font = m_FontBold;
				System.Windows.Forms.ListViewItem lviTmp = this.Items.Insert(0, this.Name + " ");
								
				col = this.Columns[0];
				col.Width = -1;
				iWidth = col.Width;

				iWidth = iWidth + this.GetItemRect(0).Height;

				// The temporary row is removed, so the box's rows are unchanged after measuring.
				this.Items.Remove(lviTmp);
				
				iWidth = iWidth + 4; // Inter marge 2 left and 2 right			
				// When the small image list holds images, adds the first image's width plus 4,
				// then takes away 40.
				if (this.SmallImageList != null && this.SmallImageList.Images.Count > 0)
				{
					iWidth = iWidth + this.SmallImageList.Images[0].Width + 4;
					iWidth = iWidth - 40; // For big fonts
				}
				
				this.Width = iWidth;

				// Set an arbitrary background color				
				this.BackColor = Color.FromArgb(240, 242, 249);
				
				// Set width of children
				foreach (PanelItem itemPanel in this.Childs)
				{
					iChildWidth = itemPanel.SetAutoWidth();
					if (iChildWidth > iWidth)
						iWidth = iChildWidth;
				}								
			}
			finally
			{
				this.Font = oldFont;
			}

			return iWidth;
		}

		/// <summary>
		/// Gives the whole subtree the same width, with the column 4 pixels narrower to match the
		/// margin in SetAutoWidth; passing SetAutoWidth's result lines every box up.
		/// </summary>
		public void SetWidth(int iWidth)
		{			
			ColumnHeader col;
												
			col = this.Columns[0];
			col.Width = iWidth - 4;
				
			this.Width = iWidth;
				
			// Set width of children
			foreach (PanelItem itempProp in this.Childs)
			{
				itempProp.SetWidth(iWidth);
			}								
		}

		public string ItemName
		{
			get
			{
				return this.Columns[0].Text;
			}
			set
			{
				this.Columns[0].Text = value;
			}
		}


		/// <summary>
		/// Focus entering the box is reported as a click, but only when the parent is a
		/// DisplayPanel.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			
			DisplayPanel parent = this.Parent as DisplayPanel;
			if (parent != null)
			{
				parent.TriggerItemClicked(this);				
			}
		}

		/// <summary>
		/// Reports the first selected row's text and its second subitem's text, or the row text
		/// twice when there is no second subitem. An emptied selection reports nothing.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged (e);

			DisplayPanel parent = this.Parent as DisplayPanel;
			if (parent != null && this.SelectedItems.Count > 0)
			{
				parent.TriggerSubItemSelectionChanged(this, this.SelectedItems[0].Text, this.SelectedItems[0].SubItems.Count > 1 ? this.SelectedItems[0].SubItems[1].Text : this.SelectedItems[0].Text);
			}
		}

		#region IItem Membres

		public DisplayPanel.IItem FatherItem
		{
			get
			{
				return m_itemFather;
			}
		}

		public List<DisplayPanel.IItem> Childs
		{
			get
			{
				return m_itemsChilds;		  
			}
		}

		#endregion

		#region IItem Membres

		public int Slot
		{
			get
			{
				return m_iSlot;
			}
			set
			{
				m_iSlot = value;
			}
		}

		/// <summary>
		/// Height is the first row's Y (below the header), plus 4, plus the row count times the row
		/// height. An empty list briefly gets a blank row just to measure, so only the header and
		/// the 4 remain. First row at Y 18, 5 rows of 16: 18 + 4 + 80 = 102.
		/// </summary>
		protected int ComputeHeight()
		{
			int iHeight;
			Rectangle rect;
			int iHintY;

			if (this.Items.Count == 0)
			{
				System.Windows.Forms.ListViewItem lvi = this.Items.Add("");
				rect = this.GetItemRect(0);
				iHintY = lvi.Position.Y;
				this.Items.Clear();
			}
			else
			{
				rect = GetItemRect(0);
				iHintY = Items[0].Position.Y;
			}
						
			iHeight = iHintY + 4 + (this.Items.Count * rect.Height);
				
			return iHeight;
		}

		public DalteRia.RowsetTreeDefNode RowsetTreeDefNode
		{
			get
			{
				return m_node;
			}
		}

		public void SetFont()
		{
			// The font goes in before the height because the row height follows the font.
			this.Font = m_Font;							
			this.Height = ComputeHeight();
		}

		/// <summary>
		/// Returns the Names of rows flagged PrimaryKey, upper-cased and in row order, or an empty
		/// array when there are none.
		/// </summary>
		public virtual string[] GetPrimaryKey()
		{
			List<string> lstPrimKeys = new List<string>();

			foreach (ListViewItem item in this.Items)
			{
				if (item.Tag != null && (((PanelItem.AttributeE) item.Tag) & PanelItem.AttributeE.PrimaryKey) != 0)
				{
					lstPrimKeys.Add(item.Name.ToUpper());
				}
			}

			return lstPrimKeys.ToArray();
		}

		/// <summary>
		/// Replaces the fonts shared by every box: Tahoma at 8 points times the ratio, so 1.25
		/// gives 10 points, plus a bold copy.
		/// </summary>
		public static void SetFontRatio(float fRatio)
		{
			if (m_Font != null)
				m_Font.Dispose();
			m_Font = new System.Drawing.Font("Tahoma", 8 * fRatio);
			if (m_FontBold != null)
				m_FontBold.Dispose();
			m_FontBold = new Font(m_Font, System.Drawing.FontStyle.Bold);
			
		}

		/// <summary>
		/// Returns the control Name set in the constructor, which can differ from the header text
		/// once ItemName is changed.
		/// </summary>
		string DisplayPanel.IItem.Name
		{
			get
			{
				return this.Name;
			}
		}

		#endregion

	}
}
