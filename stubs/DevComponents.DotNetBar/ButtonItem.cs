// Stand-in for DevComponents DotNetBar (no registry serves it): ButtonItem, a menu entry or toolbar
// button shown as a WinForms ToolStripMenuItem, and its keyboard shortcuts.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonItem : BaseItem
    {
        private readonly ToolStripMenuItem m_view = new ToolStripMenuItem { Font = ViewFont };
        private int m_iImageIndex = -1;
        private int m_iDisabledImageIndex = -1;
        private Image m_image;
        private bool m_bChecked;

        public ButtonItem() : this("", "")
        {
        }

        public ButtonItem(string name) : this(name, "")
        {
        }

        public ButtonItem(string name, string text)
        {
            this.Shortcuts = new ShortcutsCollection(this);
            this.Name = name;
            this.Text = text;
            m_view.Click += delegate { RaiseClick(); };
            // The popup takes its images from the list of the bar that holds the item.
            m_view.DropDownOpening += delegate
            {
                Bar bar = this.Bar;
                m_view.DropDown.ImageList = bar == null ? null : bar.ImageList;
            };
        }

        /// <summary>Index in the image list of the holding bar.</summary>
        public int ImageIndex
        {
            get { return m_iImageIndex; }
            set { m_iImageIndex = value; ApplyState(); }
        }

        /// <summary>Image shown instead of ImageIndex while the item is disabled.</summary>
        public int DisabledImageIndex
        {
            get { return m_iDisabledImageIndex; }
            set { m_iDisabledImageIndex = value; ApplyState(); }
        }

        /// <summary>An image of its own, used before ImageIndex.</summary>
        public Image Image
        {
            get { return m_image; }
            set { m_image = value; ApplyState(); }
        }

        public bool Checked
        {
            get { return m_bChecked; }
            set { m_bChecked = value; ApplyState(); }
        }

        /// <summary>The keys that click the item; the manager of its bar dispatches them.</summary>
        public ShortcutsCollection Shortcuts { get; private set; }

        internal override ToolStripItem View
        {
            get { return m_view; }
        }

        internal override void ApplyState()
        {
            base.ApplyState();
            m_view.Text = this.Text;
            m_view.Checked = m_bChecked;
            if (m_image != null)
                m_view.Image = m_image;
            else
                m_view.ImageIndex = (!this.Enabled && m_iDisabledImageIndex >= 0) ? m_iDisabledImageIndex : m_iImageIndex;
            // A button straight on a toolbar shows only its image when it has one.
            bool bOnToolbar = m_parent is Bar && !((Bar)m_parent).MenuBar;
            m_view.DisplayStyle = bOnToolbar && m_view.Image != null
                ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            if (bOnToolbar && this.Tooltip.Length == 0)
                m_view.ToolTipText = this.Text;
            m_view.ShortcutKeyDisplayString = this.Shortcuts == null || this.Shortcuts.Count == 0
                ? null : new KeysConverter().ConvertToString((Keys)this.Shortcuts[0]);
        }

        internal override void RefreshSubItems()
        {
            FillStrip(m_view.DropDownItems, this.SubItems);
        }
    }

    /// <summary>A list of shortcuts; an item shows the first one beside its text.</summary>
    public class ShortcutsCollection : Collection<eShortcut>
    {
        private readonly BaseItem m_owner;

        internal ShortcutsCollection(BaseItem owner)
        {
            m_owner = owner;
        }

        protected override void InsertItem(int index, eShortcut item)
        {
            base.InsertItem(index, item);
            if (m_owner != null)
                m_owner.ApplyState();
        }
    }

    /// <summary>Shortcut keys; each value is the WinForms key combination it names.</summary>
    public enum eShortcut
    {
        F1 = Keys.F1,
        Del = Keys.Delete,
        Ins = Keys.Insert,
        CtrlA = Keys.Control | Keys.A,
        CtrlC = Keys.Control | Keys.C,
        CtrlH = Keys.Control | Keys.H,
        CtrlP = Keys.Control | Keys.P,
        CtrlV = Keys.Control | Keys.V,
        CtrlX = Keys.Control | Keys.X,
        CtrlZ = Keys.Control | Keys.Z,
        CtrlF7 = Keys.Control | Keys.F7,
        CtrlShiftF = Keys.Control | Keys.Shift | Keys.F,
        CtrlShiftH = Keys.Control | Keys.Shift | Keys.H,
    }
}
