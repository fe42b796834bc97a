/*
 * Shows a rowset's lines as list items and keeps the list's current item and the rowset's current
 * line in step. Setting RowsetDef builds m_fields and the columns. Fill clears the items and adds
 * one ListViewLineItem per line not deleted, each keeping its line's bookmark rather than its
 * index, then selects the item of the current line. Later selections make their line current
 * through OnAfterSelect; m_bFilling stops that during a fill. MoveCurrent renumbers a field, sorts
 * the rowset and fills again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A list of the lines of a rowset: one column per field of RowsetDef (the fields flagged for
    /// lists when IsUserFlagFieldShown and some are flagged, else the visible ones), one item per
    /// line not deleted (its text is the first column, its key). The current item is the
    /// rowset's current line. With AutoMoveAllowed, the Up and Down buttons move the current line
    /// and number AutoRenumField again in steps of AutoRenumIncrement.
    /// </summary>
    public class ListViewRowset : ListViewUIExt, IUIConfiguration
    {
        private RowsetDef m_rowsetDef;
        private Rowset m_rowset;
        /// <summary>
        /// The field definitions shown, one per column in the same order; the first one gives each
        /// item's text, its key.
        /// </summary>
        private readonly List<FieldDef> m_fields = new List<FieldDef>();
        private Button m_butUp, m_butDown;
        /// <summary>
        /// True during the body of Fill, so selection changes made while the items are rebuilt do
        /// not move the rowset's current line.
        /// </summary>
        private bool m_bFilling;

        public ListViewRowset()
        {
            UseDescription = true;
            // Numbers written by MoveCurrent go up in this step: 1, 2, 3 by default.
            AutoRenumIncrement = 1;
        }

        #region Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RowsetDef RowsetDef
        {
            get { return m_rowsetDef; }
            set
            {
                m_rowsetDef = value;
                // Columns are rebuilt at once; IsUserFlagFieldShown is only read here, so changing
                // it later takes effect at the next RowsetDef set.
                BuildColumns();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Rowset Rowset
        {
            get { return m_rowset; }
            // Setting Rowset fills the list with bSelectFirst false, so nothing is selected when
            // the rowset has no current line.
            set { Fill(value, false); }
        }

        /// <summary>Only the fields flagged for lists are shown (when some are).</summary>
        public bool IsUserFlagFieldShown { get; set; }
        /// <summary>A coded value shows its choice list's text.</summary>
        public bool UseDescription { get; set; }
        public bool KeySearch { get; set; }
        public bool AutoSort { get; set; }
        public bool AutoMoveAllowed { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FieldDef AutoRenumField { get; set; }
        public int AutoRenumIncrement { get; set; }

        public Button UpButton
        {
            get { return m_butUp; }
            set { SetButton(ref m_butUp, value, delegate { MoveCurrent(-1); }); }
        }

        public Button DownButton
        {
            get { return m_butDown; }
            set { SetButton(ref m_butDown, value, delegate { MoveCurrent(1); }); }
        }

        private static void SetButton(ref Button field, Button value, EventHandler click)
        {
            // The handler is kept in the button's Tag so it can be removed when another button, or
            // null, replaces this one; otherwise the old button would still move lines.
            if (field != null)
                field.Click -= (EventHandler)field.Tag;
            field = value;
            if (field != null)
            {
                field.Tag = click;
                field.Click += click;
            }
        }
        #endregion

        #region Fill
        private void BuildColumns()
        {
            m_fields.Clear();
            Columns.Clear();
            if (m_rowsetDef == null)
                return;
            // Visible fields are gathered as the default columns and flagged ones alongside, so
            // one pass serves both choices.
            List<FieldDef> flagged = new List<FieldDef>();
            foreach (FieldDef fd in m_rowsetDef.FieldDefs)
            {
                if (fd.IsVisible)
                    m_fields.Add(fd);
                if (fd.IsUserFlagOn)
                    flagged.Add(fd);
            }
            // The flagged list wins only when the option is on and at least one field is flagged;
            // otherwise the visible fields stay.
            if (IsUserFlagFieldShown && flagged.Count > 0)
            {
                m_fields.Clear();
                m_fields.AddRange(flagged);
            }
            foreach (FieldDef fd in m_fields)
                Columns.Add(fd.Name, fd.Prompt);
        }

        public void Fill(Rowset rs)
        {
            Fill(rs, false);
        }

        /// <summary>
        /// Shows the lines of a rowset (its definition's columns when none were set); the item of
        /// the current line is selected, the first one when bSelectFirst and there is none.
        /// </summary>
        public void Fill(Rowset rs, bool bSelectFirst)
        {
            m_bFilling = true;
            try
            {
                m_rowset = rs;
                // The rowset's definition is taken when none was set, or when it differs and no
                // columns exist (the && binds before the ||); a different definition is ignored
                // once columns are built.
                if (rs != null && (m_rowsetDef == null || m_rowsetDef != rs.RowsetDef && Columns.Count == 0))
                    RowsetDef = rs.RowsetDef;
                BeginUpdate();
                // The selection is dropped before the items go, and ResetCurrent makes sure no
                // removed item stays current.
                SelectedItem = null;
                Items.Clear();
                ResetCurrent();
                for (int iLine = 0; rs != null && iLine < rs.LineCount; iLine++)
                {
                    // Deleted lines get no item, so item indexes and line numbers can differ;
                    // items find their lines by bookmark.
                    if (rs.ThisLineState(iLine) != LineState.LineStateDeleted)
                        AddLine(rs, iLine);
                }
                if (AutoSort)
                    Sorting = SortOrder.Ascending;
                SizeColumns();
                EndUpdate();
            }
            finally
            {
                m_bFilling = false;
            }
            // This runs after m_bFilling is cleared. Selecting the current line's item finds that
            // line already current, while selecting the first item because of bSelectFirst makes
            // that item's line current.
            ListViewItem current = rs == null ? null : FindItemFromLineBookmark(rs.LineBookmark(rs.CurrentLine));
            if (current == null && bSelectFirst && Items.Count > 0)
                current = Items[0];
            if (current != null)
                SelectedItem = current;
        }

        private ListViewLineItem AddLine(Rowset rs, int iLine)
        {
            ListViewLineItem item = new ListViewLineItem(rs.LineBookmark(iLine));
            SetItemTexts(item, rs, iLine);
            Items.Add(item);
            OnSetItemInfo(item);
            return item;
        }

        private void SetItemTexts(ListViewLineItem item, Rowset rs, int iLine)
        {
            item.SubItems.Clear();
            for (int i = 0; i < m_fields.Count; i++)
            {
                Field f = rs.Fields[m_fields[i].Name];
                // A field missing from the rowset, or a null value, shows as an empty text.
                string strText = f == null ? "" : f.GetValue(iLine, UseDescription) ?? "";
                if (i == 0)
                    item.Text = strText;
                else
                    item.SubItems.Add(strText);
            }
        }

        /// <summary>Shows again the texts of an item from its line.</summary>
        public void UpdateItem(int iIndex)
        {
            ListViewLineItem item = iIndex >= 0 && iIndex < Items.Count ? Items[iIndex] as ListViewLineItem : null;
            if (item != null && m_rowset != null)
                SetItemTexts(item, m_rowset, m_rowset.LineFromBookmark(item.LineBookmark));
        }

        /// <summary>Shows again the current item after its component was changed (read again) elsewhere.</summary>
        public void RefreshItemInSelectionBuffer(object renamed)
        {
            if (m_rowset == null)
                return;
            ListViewLineItem item = SelectedItem as ListViewLineItem;
            // A rowset tree stands for its root rowset; any other object that is not a Rowset
            // gives null, and then the texts are only shown again.
            Rowset rsRenamed = renamed is RowsetTree ? ((RowsetTree)renamed).RootRowset : renamed as Rowset;
            int iLine = item == null ? -1 : m_rowset.LineFromBookmark(item.LineBookmark);
            if (iLine < 0)
                return;
            // Values are copied only from another rowset that has a current line, field by field
            // where the name exists in both, passing SetFieldOpt.NoEvent.
            if (rsRenamed != null && rsRenamed != m_rowset && rsRenamed.CurrentLine >= 0)
            {
                foreach (Field f in m_rowset.Fields)
                {
                    Field fSource = rsRenamed.Fields[f.Name];
                    if (fSource != null)
                        f.SetValue(iLine, false, SetFieldOpt.NoEvent, fSource.GetValue(rsRenamed.CurrentLine, false));
                }
            }
            SetItemTexts(item, m_rowset, iLine);
        }
        #endregion

        #region Items
        public int GetItemCount()
        {
            return Items.Count;
        }

        /// <summary>The index of the current item (-1: none).</summary>
        public int GetCurrentItem()
        {
            return SelectedItem == null ? -1 : SelectedItem.Index;
        }

        public void SelectItem(int iIndex)
        {
            if (iIndex >= 0 && iIndex < Items.Count)
                SelectedItem = Items[iIndex];
        }

        /// <summary>The item whose key (first column) is that text, or null.</summary>
        public ListViewItem FindItemFromKey(string strKey)
        {
            foreach (ListViewItem item in Items)
                if (string.Equals(item.Text, strKey, StringComparison.OrdinalIgnoreCase))
                    return item;
            return null;
        }

        public bool SelectItemFromKey(string strKey)
        {
            ListViewItem item = string.IsNullOrEmpty(strKey) ? null : FindItemFromKey(strKey);
            if (item != null)
            {
                SelectedItem = item;
                item.EnsureVisible();
            }
            return item != null;
        }

        /// <summary>The key (first column) of the current item, or null.</summary>
        public string GetItemKey()
        {
            return SelectedItem == null ? null : SelectedItem.Text;
        }

        public ListViewItem FindItemFromLineBookmark(IntPtr bookmark)
        {
            foreach (ListViewItem item in Items)
                if (item is ListViewLineItem && ((ListViewLineItem)item).LineBookmark == bookmark)
                    return item;
            return null;
        }

        /// <summary>The current item's line becomes the rowset's current line.</summary>
        protected override void OnAfterSelect(AfterSelectEventArgs e)
        {
            ListViewLineItem item = e.Item as ListViewLineItem;
            // Selections made during Fill are ignored, and a line already current is not selected
            // again.
            if (!m_bFilling && item != null && m_rowset != null)
            {
                int iLine = m_rowset.LineFromBookmark(item.LineBookmark);
                if (iLine >= 0 && iLine != m_rowset.CurrentLine)
                    m_rowset.SelectLine(iLine);
            }
            base.OnAfterSelect(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!KeySearch || char.IsControl(e.KeyChar))
                return;
            // The search starts after the current item and wraps round. With 5 items and item 3
            // current it tries 4, 0, 1, 2, then 3; with none current it starts at 0. An empty list
            // skips the loop, so the modulo never divides by zero.
            int iStart = GetCurrentItem() + 1;
            for (int i = 0; i < Items.Count; i++)
            {
                ListViewItem item = Items[(iStart + i) % Items.Count];
                // Only the first character is compared, ignoring case; the first match is selected
                // and the key press is marked handled.
                if (item.Text.StartsWith(e.KeyChar.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    SelectedItem = item;
                    item.EnsureVisible();
                    e.Handled = true;
                    break;
                }
            }
        }

        /// <summary>Moves the current line before or after its neighbour and numbers AutoRenumField again.</summary>
        private void MoveCurrent(int iOffset)
        {
            int iIndex = GetCurrentItem();
            int iOther = iIndex + iOffset;
            // Nothing moves when moving is off, there is no current item, the neighbour would fall
            // outside the list, or no renumbering field is set.
            if (!AutoMoveAllowed || m_rowset == null || iIndex < 0 || iOther < 0 || iOther >= Items.Count || AutoRenumField == null)
                return;
            List<int> order = new List<int>();
            foreach (ListViewItem item in Items)
                order.Add(m_rowset.LineFromBookmark(((ListViewLineItem)item).LineBookmark));
            int iLine = order[iIndex];
            order[iIndex] = order[iOther];
            order[iOther] = iLine;
            Field fNum = m_rowset.Fields[AutoRenumField.Name];
            for (int i = 0; fNum != null && i < order.Count; i++)
                fNum.SetValue(order[i], false, SetFieldOpt.Normal, ((i + 1) * AutoRenumIncrement).ToString());
            // Sorting the rowset on the new numbers and filling again makes the list show the new
            // order.
            m_rowset.Sort(AutoRenumField.Name, Order.Ascending);
            Fill(m_rowset, false);
        }
        #endregion

        #region IUIConfiguration
        /// <summary>Gives the columns their saved widths.</summary>
        public virtual void LoadState(UIConfigurationHelper helper, XmlNode node)
        {
            foreach (ColumnHeader col in Columns)
                col.Width = helper.GetNodeAttribute(node, "Col_" + col.Name, col.Width);
        }

        public virtual void SaveState(UIConfigurationHelper helper, XmlNode node)
        {
            foreach (ColumnHeader col in Columns)
                helper.SetNodeAttribute(node, "Col_" + col.Name, col.Width);
        }
        #endregion
    }
}
