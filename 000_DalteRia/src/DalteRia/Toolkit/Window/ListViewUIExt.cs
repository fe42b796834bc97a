/*
 * Turns the list's selection into one current item whose changes pass through a veto. Changes come
 * from code through SelectedItem, which selects the item itself while m_bSelecting hides the
 * resulting SelectedIndexChanged events. They also come from the user through
 * OnSelectedIndexChanged. Both paths end in ChangeCurrent, which raises BeforeSelect and, unless
 * it is cancelled, stores the item and raises AfterSelect.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A list with one current item (SelectedItem): a change of it is announced before
    /// (BeforeSelect, which may refuse it) and after (AfterSelect).
    /// </summary>
    public class ListViewUIExt : ListViewBase
    {
        public class BeforeSelectEventArgs : CancelEventArgs
        {
            public BeforeSelectEventArgs(ListViewItem item)
            {
                Item = item;
            }

            public ListViewItem Item { get; private set; }
        }

        public class AfterSelectEventArgs : EventArgs
        {
            public AfterSelectEventArgs(ListViewItem item)
            {
                Item = item;
            }

            public ListViewItem Item { get; private set; }
        }

        public delegate void BeforeSelectHandler(object sender, BeforeSelectEventArgs e);
        public delegate void AfterSelectHandler(object sender, AfterSelectEventArgs e);

        public event BeforeSelectHandler BeforeSelect;
        public event AfterSelectHandler AfterSelect;

        /// <summary>
        /// The current item; it is kept when the selection empties while the item is still in the
        /// list, so it can differ from the selection.
        /// </summary>
        private ListViewItem m_current;
        private bool m_bSelecting;

        public ListViewUIExt()
        {
            MultiSelect = false;
        }

        /// <summary>The current item (null: none).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListViewItem SelectedItem
        {
            get { return m_current; }
            set
            {
                // Setting the current item again does nothing unless it lost its selection, in
                // which case it is selected again.
                if (value == m_current && (value == null || value.Selected))
                    return;
                m_bSelecting = true;
                try
                {
                    foreach (ListViewItem item in SelectedItems)
                        if (item != value)
                            item.Selected = false;
                    if (value != null)
                    {
                        value.Selected = true;
                        value.Focused = true;
                    }
                }
                finally
                {
                    m_bSelecting = false;
                }
                ChangeCurrent(value);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!m_bSelecting)
                ChangeCurrent(SelectedItems.Count == 0 ? null : SelectedItems[0]);
        }

        /// <summary>Makes an item current: BeforeSelect may refuse it (the previous item is selected again).</summary>
        private void ChangeCurrent(ListViewItem item)
        {
            // A selection that becomes empty while the current item is still an item of this list
            // leaves it current. Only an empty list, or a current item no longer in it, lets null
            // become current.
            if (item == m_current || (item == null && Items.Count > 0 && m_current != null && m_current.ListView == this))
                return;
            BeforeSelectEventArgs eBefore = new BeforeSelectEventArgs(item);
            OnBeforeSelect(eBefore);
            if (eBefore.Cancel)
            {
                // m_current is cleared first so the setter does not return early on the unchanged
                // item; reselecting the previous item goes through ChangeCurrent, which raises
                // BeforeSelect and AfterSelect for it once more.
                ListViewItem previous = m_current;
                m_current = null;
                SelectedItem = previous;
                return;
            }
            m_current = item;
            OnAfterSelect(new AfterSelectEventArgs(item));
        }

        protected virtual void OnBeforeSelect(BeforeSelectEventArgs e)
        {
            if (BeforeSelect != null)
                BeforeSelect(this, e);
        }

        protected virtual void OnAfterSelect(AfterSelectEventArgs e)
        {
            if (AfterSelect != null)
                AfterSelect(this, e);
        }

        /// <summary>Forgets the current item (the list is filled again).</summary>
        protected void ResetCurrent()
        {
            m_current = null;
        }
    }
}
