// Stand-in for the Win32 helper library (namespace Win32): User32 calls. On Windows they call
// user32.dll; under Mono the windows have no dialog item ids and answer none of the list-view
// header messages the studio sends, so the calls find no window and send nothing.
using System;
using System.Runtime.InteropServices;

namespace Win32
{
    public static class User32
    {
        private static readonly bool s_bWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "GetDlgItem")]
        private static extern IntPtr NativeGetDlgItem(IntPtr hDlg, int nIDDlgItem);

        [DllImport("user32.dll", EntryPoint = "SendMessageW")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode)]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        /// <summary>The child window with that id, or IntPtr.Zero.</summary>
        public static IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem)
        {
            return s_bWindows ? NativeGetDlgItem(hDlg, nIDDlgItem) : IntPtr.Zero;
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref HDITEM lParam)
        {
            return s_bWindows ? NativeSendMessage(hWnd, msg, new IntPtr(wParam), ref lParam) : IntPtr.Zero;
        }

        public static IntPtr SendMessageW(IntPtr hWnd, int msg, int wParam, string lParam)
        {
            return s_bWindows ? NativeSendMessage(hWnd, msg, new IntPtr(wParam), lParam) : IntPtr.Zero;
        }
    }
}
