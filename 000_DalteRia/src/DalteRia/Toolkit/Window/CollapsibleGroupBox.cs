using System.Drawing;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>A group box whose box beside the caption collapses it to its caption and opens it again.</summary>
    public class CollapsibleGroupBox : GroupBox
    {
        public delegate void CollapseBoxClickedEventHandler(object sender);

        private const int BOX_SIZE = 11;
        private bool m_bCollapsed;
        private int m_iFullHeight;

        public event CollapseBoxClickedEventHandler CollapseBoxClickedEvent;

        public CollapsibleGroupBox()
        {
        }

        public CollapsibleGroupBox(bool bCollapsed)
        {
            m_bCollapsed = bCollapsed;
        }

        public bool IsCollapsed
        {
            get { return m_bCollapsed; }
        }

        /// <summary>The height when open.</summary>
        public int FullHeight
        {
            get { return m_bCollapsed ? m_iFullHeight : Height; }
        }

        /// <summary>The height when collapsed: the caption's.</summary>
        public int CollapsedHeight
        {
            get { return Font.Height + 4; }
        }

        private Rectangle BoxBounds
        {
            get { return new Rectangle(2, 1, BOX_SIZE, BOX_SIZE); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = BoxBounds;
            e.Graphics.FillRectangle(SystemBrushes.Window, box);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, box);
            int iMiddle = box.Top + box.Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlText, box.Left + 2, iMiddle, box.Right - 2, iMiddle);
            if (m_bCollapsed)
                e.Graphics.DrawLine(SystemPens.ControlText, box.Left + box.Width / 2, box.Top + 2, box.Left + box.Width / 2, box.Bottom - 2);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (BoxBounds.Contains(e.Location))
                ToggleCollapsed();
        }

        private void ToggleCollapsed()
        {
            if (m_bCollapsed)
                Height = m_iFullHeight;
            else
            {
                m_iFullHeight = Height;
                Height = CollapsedHeight;
            }
            m_bCollapsed = !m_bCollapsed;
            Invalidate();
            if (CollapseBoxClickedEvent != null)
                CollapseBoxClickedEvent(this);
        }
    }
}
