using System;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>An item of a rowset list: it stands for the line whose bookmark it keeps.</summary>
    public class ListViewLineItem : ListViewItem
    {
        public ListViewLineItem(IntPtr lineBookmark)
        {
            LineBookmark = lineBookmark;
        }

        public IntPtr LineBookmark { get; private set; }
    }
}
