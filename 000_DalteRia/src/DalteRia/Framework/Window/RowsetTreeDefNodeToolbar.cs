using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// The tool bar of a node handler: new, duplicate, delete, then first, previous, next and
    /// last line. A button runs its command (its Tag) on the handler and is enabled while the
    /// command can run.
    /// </summary>
    public partial class RowsetTreeDefNodeToolbar : ToolStrip
    {
        // The framework's ToolBarSize enum.
        public enum ToolBarSize
        {
            Small_16x16 = 0,
            CX_24_CY_24 = 1,
            LARGE_ICONS = 2
        }

        protected RowsetTreeDefNodeHandler m_rowsetTreeDefNodeHandler;
        public ImageList imageListSmall;
        public ImageList imageListBig;
        private ToolBarSize m_eToolBarSize;

        public RowsetTreeDefNodeToolbar()
        {
            imageListSmall = new ImageList { ImageSize = new Size(16, 16) };
            imageListBig = new ImageList { ImageSize = new Size(32, 32) };
            GripStyle = ToolStripGripStyle.Hidden;
            ImageList = imageListSmall;
            AddButton("butNew", sdToolbarCmd.CMD_INSERT, 0);
            AddButton("butDuplicate", sdToolbarCmd.sdDUPLICATE_LINE, 1);
            AddButton("butDelete", sdToolbarCmd.sdDELETE_LINE, 6);
            Items.Add(new ToolStripSeparator { Name = "butSep1" });
            AddButton("butFirst", sdToolbarCmd.First, 2);
            AddButton("butPrevious", sdToolbarCmd.Previous, 3);
            AddButton("butNext", sdToolbarCmd.Next, 4);
            AddButton("butLast", sdToolbarCmd.Last, 5);
        }

        private void AddButton(string strName, sdToolbarCmd eCmd, int iImageIndex)
        {
            // disabled until a handler is set (AdjustStateSink); named too, for the image lists come empty
            ToolStripButton but = new ToolStripButton { Name = strName, Tag = ((int)eCmd).ToString(), ImageIndex = iImageIndex, Enabled = false, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText, Text = strName.Substring(3), ToolTipText = strName.Substring(3) };
            Items.Add(but);
        }

        [DefaultValue(ToolBarSize.Small_16x16)]
        public ToolBarSize ToolBarButtonSize
        {
            get { return m_eToolBarSize; }
            set
            {
                m_eToolBarSize = value;
                ImageList = value == ToolBarSize.Small_16x16 ? imageListSmall : imageListBig;
                ImageScalingSize = ImageList.ImageSize;
            }
        }

        /// <summary>The handler the buttons act on.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RowsetTreeDefNodeHandler RowsetTreeDefNodeHandler
        {
            get { return m_rowsetTreeDefNodeHandler; }
            set
            {
                if (m_rowsetTreeDefNodeHandler != null)
                    m_rowsetTreeDefNodeHandler.AdjustState -= AdjustStateSink;
                m_rowsetTreeDefNodeHandler = value;
                if (m_rowsetTreeDefNodeHandler != null)
                    m_rowsetTreeDefNodeHandler.AdjustState += AdjustStateSink;
                AdjustStateSink(this, EventArgs.Empty);
            }
        }

        /// <summary>A button runs its command (the number in its Tag) on the handler.</summary>
        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            int iCmd;
            if (m_rowsetTreeDefNodeHandler != null && e.ClickedItem.Tag is string && int.TryParse((string)e.ClickedItem.Tag, out iCmd))
                m_rowsetTreeDefNodeHandler.HandleCommand((sdToolbarCmd)iCmd);
        }

        /// <summary>Enables each button while its command can run.</summary>
        protected virtual void AdjustStateSink(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in Items)
            {
                int iCmd;
                if (!(item is ToolStripButton) || !(item.Tag is string) || !int.TryParse((string)item.Tag, out iCmd) || iCmd > (int)sdToolbarCmd.FilterReference)
                    continue;
                item.Enabled = m_rowsetTreeDefNodeHandler != null && m_rowsetTreeDefNodeHandler.GetItemState((sdToolbarCmd)iCmd);
            }
        }
    }
}
