using System;
using DalteRia.Toolkit.Window;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// A list of the lines of a node handler's rowset: it follows the rowset the handler holds
    /// (under its father's current line), and the item chosen becomes the handler's current line.
    /// </summary>
    public class ListViewAttachedToFW : ListViewRowset
    {
        private RowsetTreeDefNodeHandler m_handler;

        public RowsetTreeDefNodeHandler RowsetTreeDefNodeHandler
        {
            get { return m_handler; }
            set
            {
                if (m_handler != null)
                    m_handler.AdjustState -= OnHandlerAdjustState;
                m_handler = value;
                if (m_handler != null)
                {
                    m_handler.AdjustState += OnHandlerAdjustState;
                    OnHandlerAdjustState(m_handler, EventArgs.Empty);
                }
            }
        }

        /// <summary>The handler holds another rowset: the list shows its lines.</summary>
        private void OnHandlerAdjustState(object sender, EventArgs e)
        {
            if (m_handler.Rowset != Rowset)
                Fill(m_handler.Rowset, true);
        }

        protected override void OnAfterSelect(AfterSelectEventArgs e)
        {
            base.OnAfterSelect(e);
            ListViewLineItem item = e.Item as ListViewLineItem;
            if (m_handler != null && item != null && Rowset != null)
            {
                int iLine = Rowset.LineFromBookmark(item.LineBookmark);
                if (iLine >= 0)
                    m_handler.SelectLine(iLine);
            }
        }

        /// <summary>Adds the item of the rowset's current line (at iIndex, -1: at the end) and selects it.</summary>
        public void InsertItem(int iIndex)
        {
            Rowset rs = Rowset;
            if (rs == null || rs.CurrentLine < 0)
                return;
            Fill(rs, false);
            ListViewLineItem item = (ListViewLineItem)FindItemFromLineBookmark(rs.LineBookmark(rs.CurrentLine));
            if (item != null && iIndex >= 0 && iIndex < Items.Count - 1)
            {
                Items.Remove(item);
                Items.Insert(iIndex, item);
            }
            SelectedItem = item;
        }

        /// <summary>Deletes the current item's line and takes the item out (bReselect: the next one becomes current).</summary>
        public void DeleteItemFromSelectionBuffer(bool bReselect)
        {
            Rowset rs = Rowset;
            int iIndex = GetCurrentItem();
            if (rs == null || iIndex < 0)
                return;
            int iLine = rs.LineFromBookmark(((ListViewLineItem)Items[iIndex]).LineBookmark);
            rs.SelectLine(iLine, false, false);
            if (rs.LineState == LineState.LineState_Insert)
                rs.RemoveLine();
            else
                rs.DeleteLine();
            Fill(rs, false);
            if (bReselect && Items.Count > 0)
                SelectItem(Math.Min(iIndex, Items.Count - 1));
        }
    }
}
