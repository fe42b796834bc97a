/*
 * Shows a details-view list whose column dividers cannot be dragged. The list's WndProc vetoes
 * header track notifications and, after the native control is created, subclasses its header
 * window with the nested HeaderWindow. That subclass suppresses cursor changes and double-clicks
 * and forwards mouse moves and leaves to the list's own handlers.
 */
using System;
using System.Windows.Forms;

namespace sollazo.ShowRowsetTree
{
    public class CustomListView : ListView 
    {
        HeaderWindow m_header;

        public CustomListView ()
        {
            this.View = View.Details;
        }

        protected override void WndProc(ref Message m)
        {
            IntPtr hHeader;
            Win32.NMHDR nmHDR;
            bool bCallBase = true;

            // Detaches the header subclass before the native windows go away, and drops the
            // reference so a later WM_CREATE attaches a fresh one.
            if (m.Msg == Win32.ListViewMessages.WM_DESTROY)
            {
                if (m_header != null)
                {
                    m_header.ReleaseHandle();
                }
                m_header = null;
            }
            else if (m.Msg == Win32.ListViewMessages.WM_NOTIFY)
            {
                nmHDR = (Win32.NMHDR)m.GetLParam(typeof(Win32.NMHDR));
                // Returning nonzero for HDN_BEGINTRACKW cancels the divider drag, and skipping the
                // base call keeps that result from being overwritten.
                if (nmHDR.code == Win32.ListViewHeaderMessages.HDN_BEGINTRACKW)
                {
                    m.Result = new IntPtr(1);
                    bCallBase = false;
                }
            }

            if (bCallBase == true)
            {
                base.WndProc(ref m);

                // The header handle exists only after the base ListView has handled WM_CREATE. A
                // HeaderWindow is created once, and an existing one is re-attached only when the
                // handle has changed.
                if (m.Msg == Win32.ListViewMessages.WM_CREATE)
                {
                    hHeader = Win32.User32.SendMessageW(this.Handle, Win32.ListViewMessages.LVM_GETHEADER, 0, null);
                    if (m_header == null || hHeader != m_header.Handle)
                    {
                        if (m_header != null)
                        {
                            m_header.ReleaseHandle();
                        }
                        else
                        {
                            m_header = new HeaderWindow(this);
                        }

                        m_header.AssignHandle(hHeader);
                    }
                }
            }
        }

        public class HeaderWindow : NativeWindow
        {
            const int WM_LBUTTONDBLCLK = 0x0203;

            CustomListView m_parent;

            public HeaderWindow (CustomListView lvParent)
            {
                m_parent = lvParent;
            }

            protected override void WndProc(ref Message m)
            {
                bool bCallBase = true;

                // Answering 1 without calling the base keeps the header from setting its own
                // cursor, as it would over dividers.
                if (m.Msg == Win32.ListViewHeaderMessages.WM_SETCURSOR)
                {
                    m.Result = new IntPtr(1);
                    bCallBase = false;
                }
                else if (m.Msg == WM_LBUTTONDBLCLK)
                {
                    bCallBase = false;
                }
                else if (m.Msg == Win32.ListViewHeaderMessages.WM_MOUSEMOVE)
                {
                    OnMouseMove();
                }
                else if (m.Msg == Win32.ListViewHeaderMessages.WM_MOUSELEAVE)
                {
                    OnMouseLeave();
                }
                
                if (bCallBase == true)
                {
                    base.WndProc(ref m);
                }
            }

            /// <summary>
            /// Position is sent as -1, -1 with no clicks, so list handlers get only the current
            /// button state from header moves.
            /// </summary>
            protected void OnMouseMove()
            {
                m_parent.OnMouseMove(new MouseEventArgs(Control.MouseButtons, 0, -1, -1, 0));
            }

            protected void OnMouseLeave()
            {
                m_parent.OnMouseLeave(EventArgs.Empty);
            }
        }
    }
}
