using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// Two lists of lines of rowsets of the same definition (the lines available and the lines
    /// chosen): the first button, or a double click when allowed, moves the selected lines from
    /// the left list to the right one; the second button moves them back.
    /// </summary>
    public class DoubleSelectList : IDisposable
    {
        private readonly ListViewRowset m_lvLeft, m_lvRight;
        private readonly Button m_butToRight, m_butToLeft;

        public DoubleSelectList(ListViewRowset lvLeft, bool bLeftDoubleClick, ListViewRowset lvRight, bool bRightDoubleClick, Button butToRight, Button butToLeft)
        {
            m_lvLeft = lvLeft;
            m_lvRight = lvRight;
            m_butToRight = butToRight;
            m_butToLeft = butToLeft;
            m_butToRight.Click += OnToRight;
            m_butToLeft.Click += OnToLeft;
            if (bLeftDoubleClick)
                m_lvLeft.DoubleClick += OnToRight;
            if (bRightDoubleClick)
                m_lvRight.DoubleClick += OnToLeft;
        }

        public void Dispose()
        {
            m_butToRight.Click -= OnToRight;
            m_butToLeft.Click -= OnToLeft;
            m_lvLeft.DoubleClick -= OnToRight;
            m_lvRight.DoubleClick -= OnToLeft;
        }

        private void OnToRight(object sender, EventArgs e)
        {
            Move(m_lvLeft, m_lvRight);
        }

        private void OnToLeft(object sender, EventArgs e)
        {
            Move(m_lvRight, m_lvLeft);
        }

        /// <summary>Copies the selected lines of the source list's rowset to the target's and takes them out of the source.</summary>
        private static void Move(ListViewRowset lvSource, ListViewRowset lvTarget)
        {
            Rowset rsSource = lvSource.Rowset, rsTarget = lvTarget.Rowset;
            if (rsSource == null || rsTarget == null || lvSource.SelectedItems.Count == 0)
                return;
            List<IntPtr> bookmarks = new List<IntPtr>();
            foreach (ListViewItem item in lvSource.SelectedItems)
                bookmarks.Add(((ListViewLineItem)item).LineBookmark);
            foreach (IntPtr bookmark in bookmarks)
            {
                int iLine = rsSource.LineFromBookmark(bookmark);
                if (iLine < 0)
                    continue;
                rsSource.SelectLine(iLine, false, false);
                // the moved line's values are set as changes of the target's fields (their events
                // run); the new line keeps what it holds (its father's key) where the source has none
                rsTarget.AddBlankLine();
                foreach (Field f in rsTarget.Fields)
                    if (rsSource.Fields[f.Name] != null && !rsSource.Fields[f.Name].IsNull(iLine))
                        f.SetValue(rsTarget.CurrentLine, false, SetFieldOpt.Normal, rsSource.Fields[f.Name].GetValue(iLine, false));
                rsSource.RemoveLine();
            }
            lvSource.Fill(rsSource, false);
            lvTarget.Fill(rsTarget, false);
        }
    }
}
