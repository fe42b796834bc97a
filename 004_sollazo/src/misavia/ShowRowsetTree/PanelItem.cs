/*
 * Draws one box of the tree diagram as an owner-drawn, single-column details list. The column
 * header shows the item's name and an optional warning icon. Each row can show a field with an
 * icon, bold text for primary keys and red text for errors, all chosen from the AttributeE flags
 * stored in the row's Tag. Items form a tree through the father and child links that the
 * constructor sets up: SetAutoWidth measures every box and returns the widest, and SetWidth then
 * applies that width to the whole subtree. Pens, brushes and fonts are static and shared by all
 * instances; SetFontRatio must run before any measuring or drawing, and the pens are created on
 * the first paint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace misavia.ShowRowsetTree
{
    /// <summary>
    /// Custom Control for Tables and Read on the MLD Drawing Area
    /// </summary>
    public class PanelItem : CustomListView, DisplayPanel.IItem, DisplayPanel.ISelectable
    { 

        #region Static & Constants & enum
        /// <summary>
        /// These window DC functions let WndProc draw on the whole window area, including the
        /// border outside the client area, and release the handle afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

        private const int WM_PAINT = 0x0F;

        /// <summary>
        /// Shared by every PanelItem and created once by CreatePensAndBrushes on the first paint.
        /// They are never recreated, so the eraser keeps the parent background colour seen at that
        /// moment.
        /// </summary>
        private static Pen     m_penNormal       = null,
                                m_penSelection    = null,
                                m_penEraser       = null;
		private static Brush    m_brushNormal     = null,
                                m_brushSelection  = null,
								m_brushTxtAct     = null,
								m_brushTxtInact   = null,
                                m_brushFocusRect  = null;

        /// <summary>
        /// Set only by SetFontRatio. The drawing and sizing code reads them directly, so
        /// SetFontRatio must be called before any item is sized or painted.
        /// </summary>
        private static Font     m_FontBold,
                                m_Font;
        #endregion


        /// <summary>
        /// Rowset tree node this item was created for, exposed through the RowsetTreeDefNode
        /// property and read by derived classes while they fill rows.
        /// </summary>
        protected DalteRia.RowsetTreeDefNode                m_node;
        /// <summary>
        /// Child items. Each child registers itself here from its own constructor, and the width
        /// methods cast every entry to PanelItem, so only PanelItem children may be added.
        /// </summary>
        private List<DisplayPanel.IItem>   m_itemsChilds;
        private DisplayPanel.IItem         m_itemFather;
        /// <summary>
        /// Position of the item in the tree; it starts at 0 and changes only through the Slot
        /// property.
        /// </summary>
        private int                        m_iSlot;
		private ImageList                  m_imageListIcon;

		#region Propriétés et méthodes d'accès
        private System.ComponentModel.IContainer components;

        #region Désigner generated code
        /// <summary>
        /// Loads the icon strip from resources. The draw methods pick icons by index: 0 for primary
        /// key, 1 for join, 2 for computed, 3 for the header warning and 5 for a field not linked
        /// to the database.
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

		#endregion

        /// <summary>
        /// Box-level selection state, separate from row selection in the list; it decides the
        /// border pen and the header colours.
        /// </summary>
        private bool                       m_bSelected = false;
        private DisplayPanel.ItemTypeE     m_itemType = DisplayPanel.ItemTypeE.None;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="itemFather">Father item or <b>null</b> in case of root item</param>
        /// <param name="node">RowsetTreeDefNode associated (used to access various parameters during create and update)</param>
        /// <param name="strName">Associated name</param>
        /// <param name="itemType">Type of item</param>
        /// <param name="strWarnings">DescribeProblem</param>
        public PanelItem(DisplayPanel.IItem itemFather, DalteRia.RowsetTreeDefNode node, string strName, DisplayPanel.ItemTypeE itemType, string strWarnings)
        {
            // Must run first so the icon list exists before any drawing.
            InitializeComponent();
  
            m_node = node;
            m_itemType = itemType;
            m_itemsChilds = new List<DisplayPanel.IItem>(16);
            m_itemFather = itemFather;
            m_iSlot = 0;

            // A null father makes this the root. Otherwise the item attaches itself to its
            // father's child list, so creating the item is enough to build the tree.
            if (itemFather != null)
            {
                itemFather.Childs.Add(this);
            }

            ColumnHeader ch = new ColumnHeader();
            // -2 sizes the column to its header text until SetAutoWidth or SetWidth replaces the
            // width.
            ch.Width = -2;
            ch.Text = strName;
            if (!string.IsNullOrEmpty(strWarnings))
            {
                // A non-null Tag on the header is what makes OnDrawColumnHeader draw the warning
                // icon; empty warnings leave it null.
                ch.Tag = strWarnings;
            }

            this.FullRowSelect = true;
            this.MultiSelect = false;
            this.HideSelection = false;
			this.Name = strName;
            this.View = View.Details;
            
            
            this.Columns.Add(ch);
            // Owner drawing routes all painting through the OnDraw overrides below, and double
            // buffering limits flicker while they repaint.
            this.OwnerDraw = true;
            this.DoubleBuffered = true;

            ShowItemToolTips = false;

        }

        /// <summary>
        /// Create Pen and Brush for drawing
        /// </summary>
        private void CreatePensAndBrushes()
        {
            // Checking only the normal pen is enough because all pens and brushes are assigned
            // together in this block; later instances reuse them.
            if (m_penNormal == null)
            {
				DevComponents.DotNetBar.ColorScheme sc = new DevComponents.DotNetBar.ColorScheme();
				// Create pen.
				m_penNormal       = new Pen(Color.FromArgb(212, 221, 239));
				m_brushNormal     = new SolidBrush(Color.FromArgb(212, 221, 239));
				m_penSelection    = new Pen(Color.FromArgb(0, 70, 213), 1);
				m_brushSelection  = new SolidBrush(Color.FromArgb(212, 221, 239));

				// Parent must be set by the time of the first paint, and its back colour is
				// captured once for all items.
				m_penEraser       = new Pen(this.Parent.BackColor, 3);

				m_brushTxtAct     = new SolidBrush(Color.FromArgb(0, 70, 213));
				m_brushTxtInact   = new SolidBrush(Color.FromArgb(0, 70, 213));
				m_brushFocusRect = new SolidBrush(sc.ItemHotBackground);
            }
        }

        /// <summary>
        /// Override of native WndProc
        /// </summary>
        /// <param name="msg"></param>
        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == WM_PAINT)
            {
                // The list paints itself first, so the border drawn next stays on top.
                base.WndProc(ref msg);

                IntPtr hdc = GetWindowDC(msg.HWnd);

                using (Graphics graphics = Graphics.FromHdc(hdc))
                {
                    // Width and height minus one put the rectangle on the last pixel row and
                    // column; for example, a 200 by 120 box gets a rectangle from (0,0) to
                    // (199,119).
                    int x = this.Bounds.Width - 1;
                    int y = this.Bounds.Height - 1;

                    CreatePensAndBrushes();

                    // Erase (due to possible change in size) on lower left
                    graphics.DrawRectangle(m_penEraser, 0, 0, x, y);

                    // Paint selected or not
                    graphics.DrawRectangle(m_bSelected ? m_penSelection : m_penNormal, 0, 0, x, y);
                }

                // The window DC is released after the Graphics object is disposed, and the message
                // result is set to zero.
                ReleaseDC(msg.HWnd, hdc);
                msg.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref msg);
            }
        }

        /// <summary>
        /// Draw item override
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Selected rows are filled with the hot background brush. That brush is made by
            // CreatePensAndBrushes during a window paint or a header draw.
            e.DrawBackground();
            if (this.SelectedItems.Contains(e.Item))
            {
                e.Graphics.FillRectangle(m_brushFocusRect, e.Bounds);
            }
            base.OnDrawItem(e);
        }

        /// <summary>
        /// Draw subItem override
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            // The row height doubles as the icon size. Icons are drawn as a square of this side on
            // the left, and text starts 2 pixels plus that side further right, plus the small
            // image width if an image list is set. For a 16-pixel row with no image list, text
            // starts 18 pixels in.
            int iCy = e.Bounds.Height;
            using (StringFormat sf = new StringFormat())
            {
                // Primary-key rows use the bold font and other rows the regular font; either one
                // turns red when InError is set. Rows with a null Tag, such as table columns, get
                // regular black text and no icon.
                if (e.Item.Tag != null && ((AttributeE)e.Item.Tag & AttributeE.PrimaryKey) != 0)
                {
                    sf.Alignment = StringAlignment.Near;
                    Rectangle rect = e.Bounds;
                    rect.X += 2 + iCy;
                    if (this.SmallImageList != null)
                    {
                        rect.X = rect.X + this.SmallImageList.ImageSize.Width;
                    }
                    bool bInError = e.Item.Tag != null && ((AttributeE)e.Item.Tag & AttributeE.InError) != 0;
                    e.Graphics.DrawString(e.SubItem.Text, m_FontBold , bInError ? Brushes.Red : Brushes.Black, rect, sf);
                }
                else
                {
                    sf.Alignment = StringAlignment.Near;
                    Rectangle rect = e.Bounds;
                    rect.X += 2 + iCy;
                    if (this.SmallImageList != null)
                    {
                        rect.X = rect.X + this.SmallImageList.ImageSize.Width;
                    }
                    bool bInError = e.Item.Tag != null && ((AttributeE)e.Item.Tag & AttributeE.InError) != 0;
                    e.Graphics.DrawString(e.SubItem.Text, m_Font , bInError ? Brushes.Red : Brushes.Black, rect, sf);
                }
            }
            // At most one icon is drawn, chosen in this order: primary key, join, computed, then
            // the unlinked icon for fields without DatabaseLinked. A linked field that has none of
            // the other flags gets no icon, and a Tag of PrimaryKey|Join (5) shows only the key
            // icon.
            if (e.Item.Tag != null)
            {
                if (((AttributeE)e.Item.Tag & AttributeE.PrimaryKey) != 0)
                {
                    Image oImg = m_imageListIcon.Images[0];
                    e.Graphics.DrawImage(oImg, e.Bounds.Left + 2, e.Bounds.Top, iCy, iCy);
                }
                else if (((AttributeE)e.Item.Tag & AttributeE.Join) != 0)
                {
                    Image oImg = m_imageListIcon.Images[1];
                    e.Graphics.DrawImage(oImg, e.Bounds.Left + 2, e.Bounds.Top, iCy, iCy);
                }
                else if (((AttributeE)e.Item.Tag & AttributeE.Computed) != 0)
                {
                    Image oImg = m_imageListIcon.Images[2];
                    e.Graphics.DrawImage(oImg, e.Bounds.Left + 2, e.Bounds.Top, iCy, iCy);
                }
                else if (((AttributeE)e.Item.Tag & AttributeE.DatabaseLinked) == 0)
                {
                    Image oImg = m_imageListIcon.Images[5];
                    e.Graphics.DrawImage(oImg, e.Bounds.Left + 2, e.Bounds.Top, iCy, iCy);
 
                }
            }

            base.OnDrawSubItem(e);
        }

        /// <summary>
        /// Draw Column header (only in the case of RowsetTreeDefNode)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // The header is filled with the selection or normal brush and the name is drawn
            // vertically centred. When warnings were given, a warning icon as tall as the header
            // is placed 2 pixels from the right edge.
            int iCy = e.Bounds.Height;
            Rectangle rect = e.Bounds;
            CreatePensAndBrushes();

            e.Graphics.FillRectangle(this.m_bSelected ? m_brushSelection : m_brushNormal, e.Bounds);

            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(e.Header.Text, m_Font, this.m_bSelected ? m_brushTxtAct : m_brushTxtInact, rect, sf);
            }

            if (e.Header.Tag != null)
            {
                Image oImg = m_imageListIcon.Images[3];
                e.Graphics.DrawImage(oImg, e.Bounds.Right - iCy - 2, e.Bounds.Top, iCy, iCy);
            }

            base.OnDrawColumnHeader(e);
        }
        
        /// <summary>
        /// Selected flag
        /// </summary>
        public bool Selected
        {
            set 
            { 
                // Only a real change clears the row selection and repaints the box and its child
                // controls, so setting the same value again does nothing.
                if (value != m_bSelected)
                {
                    SelectedItems.Clear();
                    m_bSelected = value;
                    this.Invalidate(true);
                }
            }
            get
            {
                return m_bSelected;
            }
        }


        /// <summary>
        /// Get/Set type
        /// </summary>
        public virtual DisplayPanel.ItemTypeE Type
        {
            set
            {
                m_itemType = value;
            }
            get
            {
                return m_itemType;
            }
        }

        /// <summary>
        /// Compute width to fit descendents
        /// </summary>
        /// <returns></returns>
        public int  SetAutoWidth()
        {
            // Measures with the bold font by inserting a temporary first row that holds the name
            // and then autosizing the column (-1 sizes it to the widest row). The row is then
            // removed, and the old font is restored in finally. The result adds the row height for
            // the icon square plus 4 pixels; with an image list it also adds the first image width
            // plus 4 and subtracts 40. A 120-pixel column with 16-pixel rows and no images gives
            // 140.
            Font old = this.Font;
            int iWidth = 0;
            try
            {
                this.Font = m_FontBold;
                ListViewItem lvi  = Items.Insert(0, this.Name + " ");
                ColumnHeader  ch  = this.Columns[0];
                ch.Width = -1;
                iWidth = ch.Width;
                iWidth += GetItemRect(0).Height;
                Items.Remove(lvi);
                iWidth += 4;
                if (SmallImageList != null && SmallImageList.Images.Count > 0)
                {
                    iWidth += SmallImageList.Images[0].Width + 4;
                    iWidth -= 40;
                }
                this.Width = iWidth;
                this.BackColor = Color.FromArgb(240, 242, 249);

                // The return value is the widest box in the subtree, while each box keeps its own
                // measured width. Callers then pass that maximum to SetWidth to align the tree.
                foreach (PanelItem iT in Childs)
                {
                    int iChildWidth = iT.SetAutoWidth();
                    if (iChildWidth > iWidth)
                    {
                        iWidth = iChildWidth;
                    }
                }
            }
            finally
            {
                this.Font = old;
            }
            
            return iWidth;
        }

        /// <summary>
        /// Set width to value for this item and all descendents
        /// </summary>
        /// <param name="iWidth"></param>
        public void SetWidth(int iWidth)
        {
            // The column stays 4 pixels narrower than the box, so 140 gives a 136-pixel column.
            // Every descendant gets the same width.
            this.Columns[0].Width = iWidth - 4;
            this.Width = iWidth;
            foreach (PanelItem iT in Childs)
            {
                iT.SetWidth(iWidth);
            }
        }

        /// <summary>
        /// Change the name of the item
        /// </summary>
        public string ItemName
        {
            set
            {
                // Renaming changes only the header text; the control Name used by IItem.Name and
                // SetAutoWidth keeps the value given to the constructor.
                this.Columns[0].Text = value;
            }
            get
            {
                return this.Columns[0].Text;
            }
        }

        /// <summary>
        /// override of OnEnter for notify of selection
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Focus entering the box is reported as a click only when the direct parent is a
            // DisplayPanel.
            DisplayPanel dp = this.Parent as DisplayPanel;
            if (dp != null)
            {
                dp.TriggerItemClicked(this);
            }
        }

        /// <summary>
        /// override of selectionChanged for notify of selection of items
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            DisplayPanel dp = this.Parent as DisplayPanel;
            if (dp != null)
            {
                // An empty selection is not reported. The second argument is the row text, and the
                // third is the text of the second subitem, or the row text again when the row has
                // no subitem.
                if (SelectedItems.Count > 0)
                {
                    dp.TriggerSubItemSelectionChanged(this, SelectedItems[0].Text, SelectedItems[0].SubItems.Count > 1 ? SelectedItems[0].SubItems[1].Text : SelectedItems[0].Text);
                }
            }
        }

        #region IItem Membres

        /// <summary>
        /// Return the Father if any, null otherwise;
        /// </summary>
        public DisplayPanel.IItem FatherItem
        {
            get 
            {
                return m_itemFather;
            }
        }

        /// <summary>
        /// Return list of childs if any, null otherwise;
        /// </summary>
        public List<DisplayPanel.IItem> Childs
        {
            get 
            {
                // Never null: the list is created in the constructor and is empty for leaves.
                return m_itemsChilds;
            }
        }

        /// <summary>
        /// Item Slot in the tree (used for update the I/O tables)
        /// </summary>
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
        /// Name of the item
        /// </summary>
        string DisplayPanel.IItem.Name
        {
            get
            {
                return this.Name;
            }
        }
        #endregion

        /// <summary>
        /// Compute height
        /// </summary>
        /// <returns></returns>
        protected int ComputeHeight()
        {
           int iHeight;

            Rectangle rect;
            int       iY;
            // With no rows, a temporary empty row is added to measure the row height and the first
            // row's offset below the header, then removed. The height is that offset plus 4 plus
            // one row height per row. An offset of 20 with 16-pixel rows and 5 rows gives 104, and
            // an empty list gives just the offset plus 4.
            if (Items.Count == 0)
            {
                ListViewItem lvi = Items.Add("");
                rect = GetItemRect(0);
                iY = lvi.Position.Y;
                Items.Clear();
            }
            else
            {
                rect = GetItemRect(0);
                iY = Items[0].Position.Y;
            }
            iHeight = iY + 4 + Items.Count * rect.Height;
            return iHeight;
        }

        /// <summary>
        /// Stateless and unicised access on RowsetTreeDefNode
        /// </summary>
        public DalteRia.RowsetTreeDefNode RowsetTreeDefNode
        {
            get
            {
                return m_node;
            }
        }

        /// <summary>
        /// Set font
        /// </summary>
        public void SetFont()
        {
            // Applies the shared regular font and recomputes the height, since the row height
            // depends on the font.
            this.Font = m_Font;
            Height = this.ComputeHeight();
        }

        /// <summary>
        /// Build list of attributes part of PK
        /// </summary>
        /// <returns></returns>
        public virtual string[] GetPrimaryKey()
        {
            // Collects the names of rows flagged PrimaryKey, upper-cased and in row order; rows
            // named Id and Code give ID and CODE. Rows with a null Tag are skipped.
            List<string> lstPk = new List<string>();
            foreach (ListViewItem lvi in Items)
            {
                if (lvi.Tag != null && ((AttributeE)lvi.Tag & AttributeE.PrimaryKey) != 0)
                {
                    lstPk.Add(lvi.Name.ToUpper());
                }
            }

            return lstPk.ToArray();
        }

        /// <summary>
        /// Set font by providing ratio vs windows standard size
        /// </summary>
        /// <param name="fRatio"></param>
        public static void SetFontRatio(float fRatio)
        {
            // Replaces the shared fonts for all items, disposing the old ones first. The size is 8
            // points times the ratio, so 1.25 gives 10-point Tahoma, and the bold font is derived
            // from it.
            if (m_Font != null)
            {
                m_Font.Dispose();
            }
            m_Font = new Font("Tahoma", 8f * fRatio);
            if (m_FontBold != null)
            {
                m_FontBold.Dispose();
            }
            m_FontBold = new Font(m_Font, FontStyle.Bold);

        }

        #region Element attribute
        /// <summary>
        /// Bit flags combined with OR in a row's Tag; PrimaryKey plus DatabaseLinked is 3, and
        /// InError is 16.
        /// </summary>
        public enum AttributeE
        {
            PrimaryKey = 0x00000001,
            DatabaseLinked = 0x00000002,
            Join = 0x00000004,
            Computed = 0x00000008,
            InError = 0x000000010
        }
        #endregion

    }
}
