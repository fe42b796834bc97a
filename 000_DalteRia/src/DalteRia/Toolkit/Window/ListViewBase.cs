using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A detail list whose columns are sized by their content (between MinColumnSize and
    /// MaxColumnSize characters) as SizeMethod says, whose rows may be shaded one in two, and
    /// which lets its owner set each item's look as it is added (SetItemInfo).
    /// </summary>
    public partial class ListViewBase : ListView
    {
        public class SetItemInfoEventArgs : EventArgs
        {
            public SetItemInfoEventArgs(ListViewItem item)
            {
                Item = item;
            }

            public ListViewItem Item { get; private set; }
        }

        public delegate void SetItemInfoHandler(object sender, SetItemInfoEventArgs e);

        public event SetItemInfoHandler SetItemInfo;

        // The framework's SizeMethodE enum.
        public enum SizeMethodE
        {
            ListViewTextSizeMethod = 0,
            Proportional = 1,
            SizeAllColumns = 2
        }

        public ListViewBase()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MinColumnSize = 5;
            MaxColumnSize = 40;
            ShadeColor = Color.WhiteSmoke;
        }

        public int MinColumnSize { get; set; }
        public int MaxColumnSize { get; set; }
        public SizeMethodE SizeMethod { get; set; }
        public bool Shaded { get; set; }
        public Color ShadeColor { get; set; }

        /// <summary>Lets the owner set an item's look (raises SetItemInfo), then shades it when asked.</summary>
        protected void OnSetItemInfo(ListViewItem item)
        {
            if (Shaded && item.Index % 2 == 1)
                item.BackColor = ShadeColor;
            if (SetItemInfo != null)
                SetItemInfo(this, new SetItemInfoEventArgs(item));
        }

        /// <summary>
        /// Sizes the columns: by the longest text of each (between MinColumnSize and
        /// MaxColumnSize characters), sharing the list's width in proportion to it
        /// (Proportional), or as wide as the longest text (SizeAllColumns).
        /// </summary>
        protected void SizeColumns()
        {
            if (Columns.Count == 0)
                return;
            int iCharWidth = Math.Max(1, TextRenderer.MeasureText("x", Font).Width);
            int[] arrChars = new int[Columns.Count];
            int iTotal = 0;
            for (int iCol = 0; iCol < Columns.Count; iCol++)
            {
                int iChars = Columns[iCol].Text.Length;
                foreach (ListViewItem item in Items)
                    if (iCol < item.SubItems.Count)
                        iChars = Math.Max(iChars, item.SubItems[iCol].Text.Length);
                if (SizeMethod != SizeMethodE.SizeAllColumns)
                    iChars = Math.Max(MinColumnSize, Math.Min(MaxColumnSize, iChars));
                arrChars[iCol] = iChars + 1;
                iTotal += arrChars[iCol];
            }
            for (int iCol = 0; iCol < Columns.Count; iCol++)
            {
                Columns[iCol].Width = SizeMethod == SizeMethodE.Proportional
                    ? Math.Max(MinColumnSize * iCharWidth, ClientSize.Width * arrChars[iCol] / Math.Max(1, iTotal))
                    : arrChars[iCol] * iCharWidth;
            }
        }
    }
}
