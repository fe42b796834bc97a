// Stand-in for DevComponents DotNetBar (no registry serves it): DockSite, a form edge that holds bars
// and sizes itself to them: stacked in a top or bottom site, sharing the height in a side site.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class DockSite : Control
    {
        public DockSite()
        {
            this.BackgroundImageAlpha = 255;
        }

        public byte BackgroundImageAlpha { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<Bar> bars = this.Controls.OfType<Bar>().Where(b => b.IsShown).ToList();
            if (this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
            {
                int y = 0;
                foreach (Bar bar in bars)
                {
                    bar.SetBounds(0, y, this.Width, bar.Thickness);
                    y += bar.Thickness;
                }
                if (this.Height != y)
                    this.Height = y;
            }
            else
            {
                // Auto-hidden bars keep their caption; the others share the rest of the height.
                int width = bars.Count == 0 ? 0 : bars.Max(b => b.DockSize);
                int open = bars.Count(b => !b.AutoHide);
                int share = open == 0 ? 0 : (this.Height - (bars.Count - open) * Bar.CaptionHeight) / open;
                int y = 0;
                foreach (Bar bar in bars)
                {
                    int height = bar.AutoHide ? Bar.CaptionHeight : share;
                    bar.SetBounds(0, y, width, height);
                    y += height;
                }
                if (this.Width != width)
                    this.Width = width;
            }
        }
    }
}
