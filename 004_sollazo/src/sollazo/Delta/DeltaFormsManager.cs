/*
 * Keeps at most one Delta window open at a time, tracking the parameters dialog and the report
 * window in static fields. ShowDelta opens the parameters dialog modally only when neither field
 * is set; otherwise it brings the existing window to the front and flashes it. Assigning null
 * through either write-only property forces a garbage collection and a working-set trim. The
 * nested WindowsDll class wraps these Win32 calls and runs them only on NT platforms.
 */
using System;
using System.Windows.Forms;

using DalteRia.Framework.Window.Ext;

namespace sollazo.Delta
{
    public class DeltaFormsManager
    {
        /// <summary>
        /// Write-only. Assigning null runs ReduceMemory; any other value is only stored.
        /// </summary>
        public static frmDeltaParameters frmGetParams
        {
            set
            {
                m_frmGetParams = value;

                if (m_frmGetParams == null)
                    WindowsDll.ReduceMemory();
            }
        }

        private static frmDeltaParameters m_frmGetParams = null;

        /// <summary>
        /// Follows the same rule as frmGetParams, but for the report window.
        /// </summary>
        public static FormDeltaReportMDI frmReport
        {
            set
            {
                m_frmReport = value;

                if (m_frmReport == null)
                    WindowsDll.ReduceMemory();
            }
        }

        private static FormDeltaReportMDI m_frmReport = null;
        
        public static void ShowDelta(frmBaseSBEditor repEditor, 
            string strConnection, 
            string strUserName, 
            string strPassword,
            string strSystem, 
            string strSection, 
            string strModule,
            string strProgram,
            bool bSqld)
        {
             // A new dialog opens only when neither the parameters dialog nor the report is
             // tracked.
             if ((m_frmGetParams == null) && (m_frmReport == null))
            {
                // Create may return null, hence the check below. The using block disposes the
                // dialog once the modal ShowDialog, owned by repEditor, returns.
                using (m_frmGetParams = frmDeltaParameters.Create(repEditor, strConnection, strUserName, strPassword,
                    strSystem, strSection, strModule, strProgram, bSqld))
                {
                    if (m_frmGetParams != null)
                        m_frmGetParams.ShowDialog(repEditor);
                }
            }
            else
            {
                // If both windows are tracked, the parameters dialog is raised and the report is
                // left alone.
                if (m_frmGetParams != null)
                {
                    m_frmGetParams.BringToFront();
                    WindowsDll.FlashWindow(m_frmGetParams);
                }
                else if (m_frmReport != null)
                {
                    m_frmReport.BringToFront();
                    WindowsDll.FlashWindow(m_frmReport);
                }
            }
        }

        public class WindowsDll
        {
            /// <summary>
            /// Sets the size of the working set of a process 
            /// (normally the physical memory the process uses)
            /// </summary>
            /// <param name="proc">Process</param>
            /// <param name="min">Minimum amount of memory (or -1 for system default)</param>
            /// <param name="max">Maximum amount of memory (or -1 for system default)</param>
            /// <returns>If function succeeds</returns>
            [
            System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
            private static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

            /// <summary>
            /// Sequential layout keeps the fields in the order FlashWindowEx reads them from
            /// unmanaged memory.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
            public struct FLASHWINFO
            {
                public UInt32 cbSize;
                public IntPtr hwnd;
                public Int32 dwFlags;
                public UInt32 uCount;
                public Int32 dwTimeout;
            }

            [
            System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "FlashWindowEx")]
            static extern int FlashWindowEx(ref FLASHWINFO pwfi);

            /// <summary>
            /// Collecting and then waiting for finalizers frees memory held by finalizable objects
            /// before the trim. Passing -1 for both sizes asks Windows to remove as many pages as
            /// possible from the working set.
            /// </summary>
            public static void ReduceMemory()
            {
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
                }
            }

            /// <summary>
            /// cbSize must hold the struct's marshalled size for FlashWindowEx to accept it. The
            /// window flashes 5 times, 75 ms apart.
            /// </summary>
            public static void FlashWindow(IWin32Window wnd)
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    FLASHWINFO info = new FLASHWINFO();
                    info.cbSize = Convert.ToUInt32(System.Runtime.InteropServices.Marshal.SizeOf(typeof(FLASHWINFO)));
                    info.hwnd = wnd.Handle;
                    info.dwFlags = 3;
                    info.uCount = 5;
                    info.dwTimeout = 75;
                    FlashWindowEx(ref info);
                }
            }
        }
    }
}
