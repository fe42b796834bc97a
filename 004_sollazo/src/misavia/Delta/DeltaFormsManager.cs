/*
 * Keeps at most one Delta window open at a time, either the parameters form or the report form,
 * each held in a static field. ShowDelta creates and shows the parameters form only when both
 * fields are empty; otherwise it brings the existing form to the front and flashes it. Setting
 * either property to null forces a garbage collection and trims the working set. Nothing here
 * clears the fields, so a new form appears only after callers set the properties back to null.
 */
using System;

using System.Diagnostics;

namespace misavia.Delta
{
    public class DeltaFormsManager
    {
        public static frmDeltaParameters frmGetParams
        {
            set
            {
                m_frmGetParams = value;

                // Null means the form has gone away, so its memory is reclaimed at once.
                if (m_frmGetParams == null)
                {
                    WindowsDll.ReduceMemory();
                }
            }
        }

        public static FormDeltaReportMDI frmReport
        {
            set
            {
                m_frmReport = value;

                if (m_frmReport == null)
                {
                    WindowsDll.ReduceMemory();
                }
            }
        }

        static frmDeltaParameters m_frmGetParams = null;
        static FormDeltaReportMDI m_frmReport = null;

        public static void ShowDelta(DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor,
                                     string strConnection, string strUserName, string strPassword,
                                     string strSystem, string strSection, string strModule, string strProgram,
                                     bool bSqld)
        {
            // A non-null field in either slot blocks creating a second window.
            if (m_frmGetParams == null && m_frmReport == null)
            {
                m_frmGetParams = frmDeltaParameters.Create(repEditor, strConnection, strUserName, strPassword,
                                                           strSystem, strSection, strModule, strProgram, bSqld);

                // If Create returns null, nothing is shown and both fields stay null, so the next
                // call tries again.
                if (m_frmGetParams != null) m_frmGetParams.Show(repEditor);
            }
            else
            {
                // When both fields are set, only the parameters form is focused.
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

        #region Инкапсуляция в класс вызовов API

        public class WindowsDll
        {
            [System.Runtime.InteropServices.DllImport("kernel32.dll")]
            private static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern int FlashWindowEx(ref FLASHWINFO pwfi);

            public static void ReduceMemory()
            {
                GC.Collect();
                // Waiting for finalizers lets objects freed by those finalizers go before the
                // trim.
                GC.WaitForPendingFinalizers();

                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // Passing -1 for both sizes asks Windows to remove as many pages as possible
                    // from the working set.
                    SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
                }
            }

            public static void FlashWindow(System.Windows.Forms.IWin32Window wnd)
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    FLASHWINFO fInfo = new FLASHWINFO();

                    // FlashWindowEx requires cbSize to equal the marshalled struct size.
                    fInfo.cbSize = Convert.ToUInt32(System.Runtime.InteropServices.Marshal.SizeOf(typeof(FLASHWINFO)));
                    fInfo.hwnd = wnd.Handle;
                    // Flag 3 flashes both the caption and the taskbar button, 5 times at 75 ms
                    // intervals.
                    fInfo.dwFlags = 3;
                    fInfo.uCount = 5;
                    fInfo.dwTimeout = 75;

                    FlashWindowEx(ref fInfo);
                }
            }

            /// <summary>
            /// Sequential layout keeps field order matching the native FLASHWINFO.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
            public struct FLASHWINFO
            {
                public uint cbSize;
                public IntPtr hwnd;
                public Int32 dwFlags;
                public uint uCount;
                public Int32 dwTimeout;
            }
        };

        #endregion
    }
}
