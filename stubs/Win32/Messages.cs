// Stand-in for the Win32 helper library (namespace Win32): the window messages, notification codes
// and header-control structures and flags the studio uses, with their Windows values.
using System;
using System.Runtime.InteropServices;

namespace Win32
{
    public enum WM
    {
        COMMAND = 0x0111,
    }

    public static class ListViewMessages
    {
        public const int WM_CREATE = 0x0001;
        public const int WM_DESTROY = 0x0002;
        public const int WM_NOTIFY = 0x004E;
        public const int LVM_GETHEADER = 0x1000 + 31;
    }

    public static class ListViewHeaderMessages
    {
        public const int WM_SETCURSOR = 0x0020;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_MOUSELEAVE = 0x02A3;
        public const int HDN_BEGINTRACKW = -300 - 26;
    }

    /// <summary>Header-control messages.</summary>
    public static class HDM
    {
        public const int GETITEMW = 0x1200 + 11;
        public const int SETITEMW = 0x1200 + 12;
    }

    /// <summary>HDITEM.mask flags.</summary>
    public static class HDI
    {
        public const int FORMAT = 0x0004;
    }

    /// <summary>HDITEM.fmt flags; NOSORT is the mask that clears both sort arrows.</summary>
    public static class HDF
    {
        public const int SORTDOWN = 0x0200;
        public const int SORTUP = 0x0400;
        public const int NOSORT = ~(SORTUP | SORTDOWN);
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NMHDR
    {
        public IntPtr hwndFrom;
        public IntPtr idFrom;
        public int code;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct HDITEM
    {
        public int mask;
        public int cxy;
        public IntPtr pszText;
        public IntPtr hbm;
        public int cchTextMax;
        public int fmt;
        public IntPtr lParam;
        public int iImage;
        public int iOrder;
        public uint type;
        public IntPtr pvFilter;
    }
}
