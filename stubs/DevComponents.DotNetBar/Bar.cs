// Stand-in for DevComponents DotNetBar (no registry serves it): Bar, a menu bar or toolbar (a
// WinForms MenuStrip or ToolStrip) or a dock bar (a caption over the controls of its dock
// containers), placed in a DockSite by the DotNetBarManager that loads it; and BarsCollection.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : Control
    {
        internal const int CaptionHeight = 18;

        private ToolStrip m_strip;
        private Label m_caption;
        private Control m_content;
        private bool m_bAutoHide;
        private bool m_bShown = true;

        internal DotNetBarManager m_manager;

        public Bar()
        {
            this.Items = new SubItemsCollection(this, this.RecalcLayout);
            this.DockSide = DockStyle.Top;
        }

        public SubItemsCollection Items { get; private set; }

        /// <summary>An auto-hidden dock bar shows only its caption; a click on the caption toggles it.</summary>
        public bool AutoHide
        {
            get { return m_bAutoHide; }
            set
            {
                m_bAutoHide = value;
                if (m_content != null)
                    m_content.Visible = !value;
                if (this.Parent != null)
                    this.Parent.PerformLayout();
            }
        }

        // Set from the layout file only.
        internal DockStyle DockSide { get; set; }
        internal bool MenuBar { get; set; }
        internal int DockSize { get; set; }
        internal BarImageSize ImageSize { get; set; }

        internal ImageList ImageList
        {
            get
            {
                if (m_manager == null)
                    return null;
                ImageList list = this.ImageSize == BarImageSize.Medium ? m_manager.ImagesMedium
                    : this.ImageSize == BarImageSize.Large ? m_manager.ImagesLarge : null;
                return list ?? m_manager.Images;
            }
        }

        /// <summary>Visible as set, whether or not the form shows yet.</summary>
        internal bool IsShown
        {
            get { return m_bShown; }
        }

        /// <summary>Height in a top or bottom dock site; width or height of a dock bar in a side site.</summary>
        internal int Thickness
        {
            get
            {
                if (m_strip != null)
                    return m_strip.PreferredSize.Height;
                return m_bAutoHide ? CaptionHeight : this.DockSize;
            }
        }

        /// <summary>Shows the items again after they or their order changed.</summary>
        public void RecalcLayout()
        {
            List<DockContainerItem> docks = this.Items.OfType<DockContainerItem>().ToList();
            if (docks.Count > 0)
                BuildDockContent(docks);
            else
                BuildStrip();
            if (this.Parent != null)
                this.Parent.PerformLayout();
        }

        private void BuildStrip()
        {
            if (m_strip == null)
            {
                m_strip = this.MenuBar ? new MenuStrip() : new ToolStrip();
                m_strip.Dock = DockStyle.Fill;
                m_strip.GripStyle = ToolStripGripStyle.Hidden;
                this.Controls.Add(m_strip);
            }
            m_strip.ImageList = this.ImageList;
            if (m_strip.ImageList != null)
                m_strip.ImageScalingSize = m_strip.ImageList.ImageSize;
            BaseItem.FillStrip(m_strip.Items, this.Items);
        }

        private void BuildDockContent(List<DockContainerItem> docks)
        {
            if (m_caption == null)
            {
                m_caption = new Label();
                m_caption.Dock = DockStyle.Top;
                m_caption.Height = CaptionHeight;
                m_caption.TextAlign = ContentAlignment.MiddleLeft;
                m_caption.BackColor = SystemColors.ActiveCaption;
                m_caption.ForeColor = SystemColors.ActiveCaptionText;
                m_caption.Text = this.Text;
                m_caption.Click += delegate { this.AutoHide = !this.AutoHide; };
                m_caption.MouseEnter += delegate
                {
                    if (m_manager != null)
                        m_manager.ShowCaptionTip(m_caption, this.Text);
                };
            }
            // One container fills the bar; several get a tab each.
            List<DockContainerItem> shown = docks.Where(d => d.Control != null).ToList();
            Control content;
            if (shown.Count == 1)
            {
                content = shown[0].Control;
            }
            else
            {
                TabControl tabs = new TabControl();
                foreach (DockContainerItem dock in shown)
                {
                    TabPage page = new TabPage(dock.Text);
                    dock.Control.Dock = DockStyle.Fill;
                    page.Controls.Add(dock.Control);
                    tabs.TabPages.Add(page);
                }
                content = tabs;
            }
            this.Controls.Clear();
            content.Dock = DockStyle.Fill;
            content.Visible = !m_bAutoHide;
            this.Controls.Add(content);
            this.Controls.Add(m_caption);
            m_content = content;
        }

        protected override void SetVisibleCore(bool value)
        {
            m_bShown = value;
            base.SetVisibleCore(value);
            if (this.Parent != null)
                this.Parent.PerformLayout();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_caption != null)
                m_caption.Text = this.Text;
        }
    }

    /// <summary>Which of the manager's image lists a bar uses.</summary>
    internal enum BarImageSize
    {
        Default,
        Medium,
        Large,
    }

    /// <summary>The bars of a manager, found by index or by name.</summary>
    public class BarsCollection : Collection<Bar>
    {
        /// <summary>The bar of that name, or null.</summary>
        public Bar this[string name]
        {
            get { return this.FirstOrDefault(b => b.Name == name); }
        }
    }
}
