using System;
using System.Windows.Forms;

namespace misavia.ShowRowsetTree
{
	/// <summary>
	/// http://msdn.microsoft.com/msdnmag/issues/02/08/CQA/
	/// one can add this to replace the normal listview
	/// </summary>
	public class CustomListView : ListView
	{
		private HeaderWindow m_header;

		public CustomListView()
			: base()
		{	
			// Only the Details view shows the column header hooked below.
			this.View	= View.Details;
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			bool bHandled = true;
			// Detach from the header before it is destroyed; clearing the field lets a later
			// WM_CREATE attach a fresh wrapper.
			if (m.Msg==0x2) // WM_DESTROY
			{
				if (m_header!=null)
				{
					m_header.ReleaseHandle();
				}
				m_header = null;
			}
			if (m.Msg==0x4E) // WMNOTIFY
			{
				Win32.NMHDR hdr=(Win32.NMHDR)m.GetLParam(typeof(Win32.NMHDR));
				// Returning 1 without base processing refuses the column drag, so column widths
				// stay fixed.
				if (hdr.code == -326) // HDN_BEGINTRACKW
				{
					m.Result=new IntPtr(1);
					bHandled=false;
				}
			}
			if (bHandled)
			{
				base.WndProc(ref m);

				if (m.Msg==0x1) // WM_CREATE
				{
					IntPtr hWndHdr =Win32.User32.SendMessageW(this.Handle,0x1000+31,0,null); // LVM_GETHEADER
					// The wrapper object is reused when the list is recreated; it is only moved to
					// the new header handle.
					if (m_header == null || m_header.Handle != hWndHdr)
					{
						if (m_header!=null)
						{
							m_header.ReleaseHandle();
						}
						else
						{
							m_header=new HeaderWindow(this);
						}
						m_header.AssignHandle(hWndHdr);
					}
				}
			}
		}

		/// <summary>
		/// http://msdn.microsoft.com/msdnmag/issues/02/08/CQA/
		/// add this class to the control 'ListView'
		/// </summary>
		public class HeaderWindow : System.Windows.Forms.NativeWindow
		{
			CustomListView m_parent;

			public HeaderWindow(CustomListView lvParent) : base()
			{
				m_parent = lvParent;
			}

			protected override void WndProc(ref System.Windows.Forms.Message m)
			{
				bool bHandled = true;
				if (m.Msg == 0x20) // WM_SETCURSOR
				{
					// keep the current cursor over the header
					m.Result=new IntPtr(1);
					bHandled=false;
				}
				else if (m.Msg == 0x203) // WM_LBUTTONDBLCLK
				{
					// dont allow base to process WM_LBUTTONDBLCLK
					bHandled = false;        
				}
				else if (m.Msg == 0x200) // WM_MOUSEMOVE
				{
					OnMouseMove();
				}
				else if (m.Msg == 0x2A3) // WM_MOUSELEAVE
				{
					OnMouseLeave();
				}
				if (bHandled)
				{
					base.WndProc(ref m);
				}
			}

			protected void OnMouseMove()
			{
				// Lets the list's mouse handlers fire over the header too; the real position is
				// not passed, so coordinates are -1.
				m_parent.OnMouseMove(new MouseEventArgs(Control.MouseButtons,0,-1,-1,0));
			}

			protected void OnMouseLeave()
			{
				m_parent.OnMouseLeave(EventArgs.Empty);
			}
		}
	}
}
