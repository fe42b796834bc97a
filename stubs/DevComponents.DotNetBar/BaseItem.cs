// Stand-in for DevComponents DotNetBar (no registry serves it): BaseItem, the common part of the
// items that bars and popups hold, and SubItemsCollection, the items of a bar or of an item's popup.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// An item of a bar or of another item's popup. The state is kept here and shown through a
    /// WinForms tool strip item (View) that the holder puts in its strip or drop-down.
    /// </summary>
    public class BaseItem : Component
    {
        private string m_strText = "";
        private string m_strTooltip = "";
        private bool m_bEnabled = true;
        private bool m_bVisible = true;
        private bool m_bBeginGroup;
        /// <summary>The font of the items' views, made once: a Mono tool strip item without one makes a new font at each read.</summary>
        internal static readonly Font ViewFont = SystemFonts.MessageBoxFont;

        private readonly ToolStripSeparator m_separator = new ToolStripSeparator { Font = ViewFont };

        /// <summary>The item or bar whose collection holds this item.</summary>
        internal object m_parent;

        public BaseItem()
        {
            this.Name = "";
            this.SubItems = new SubItemsCollection(this, this.RefreshSubItems);
        }

        public string Name { get; set; }

        public SubItemsCollection SubItems { get; private set; }

        public event EventHandler Click;

        public string Text
        {
            get { return m_strText; }
            set { m_strText = value ?? ""; ApplyState(); }
        }

        public string Tooltip
        {
            get { return m_strTooltip; }
            set { m_strTooltip = value ?? ""; ApplyState(); }
        }

        public bool Enabled
        {
            get { return m_bEnabled; }
            set { m_bEnabled = value; ApplyState(); }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; ApplyState(); }
        }

        /// <summary>A separator is shown before the item when it is not the first of its holder.</summary>
        public bool BeginGroup
        {
            get { return m_bBeginGroup; }
            set { m_bBeginGroup = value; RefreshParent(); }
        }

        /// <summary>The tool strip item that shows this item; null for an item shown otherwise.</summary>
        internal virtual ToolStripItem View
        {
            get { return null; }
        }

        /// <summary>The bar that holds this item, directly or through popups.</summary>
        internal Bar Bar
        {
            get
            {
                object parent = m_parent;
                while (parent is BaseItem)
                    parent = ((BaseItem)parent).m_parent;
                return parent as Bar;
            }
        }

        internal virtual void ApplyState()
        {
            m_separator.Available = m_bVisible;
            if (this.View != null)
            {
                this.View.ToolTipText = m_strTooltip;
                this.View.Enabled = m_bEnabled;
                this.View.Available = m_bVisible;
            }
        }

        internal virtual void RefreshSubItems()
        {
        }

        internal void RefreshParent()
        {
            if (m_parent is BaseItem)
                ((BaseItem)m_parent).RefreshSubItems();
            else if (m_parent is Bar)
                ((Bar)m_parent).RecalcLayout();
        }

        internal void RaiseClick()
        {
            if (this.Click != null)
                this.Click(this, EventArgs.Empty);
            Bar bar = this.Bar;
            if (bar != null && bar.m_manager != null)
                bar.m_manager.OnItemClick(this);
        }

        /// <summary>Puts the views of the items in a strip, a separator before each item that begins a group.</summary>
        internal static void FillStrip(ToolStripItemCollection target, SubItemsCollection items)
        {
            target.Clear();
            foreach (BaseItem item in items)
            {
                if (item.View == null)
                    continue;
                if (item.m_bBeginGroup && target.Count > 0)
                    target.Add(item.m_separator);
                target.Add(item.View);
                item.ApplyState();
            }
        }
    }

    /// <summary>The items of a bar or of an item's popup, found by index or by name.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly object m_owner;
        private readonly Action m_changed;

        internal SubItemsCollection(object owner, Action changed)
        {
            m_owner = owner;
            m_changed = changed;
        }

        /// <summary>The first item of that name, or null.</summary>
        public BaseItem this[string name]
        {
            get
            {
                int index = IndexOf(name);
                return index < 0 ? null : this[index];
            }
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Name == name)
                    return i;
            }
            return -1;
        }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        public void Add(BaseItem item, int position)
        {
            Insert(position, item);
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
                Add(item);
        }

        public void Remove(string name)
        {
            int index = IndexOf(name);
            if (index >= 0)
                RemoveAt(index);
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.m_parent = m_owner;
            m_changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].m_parent = null;
            base.RemoveItem(index);
            m_changed();
        }
    }
}
