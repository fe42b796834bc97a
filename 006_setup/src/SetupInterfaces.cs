/*
 * Declares the logging contract used by setup code, a COM message filter interface and a
 * combinable verbosity flag set.
 */
using System;
using System.Runtime.InteropServices;

namespace setup {
    public interface ILog {
        void LogError(String strError);
        void LogWarning(String strWarning);
        void LogInfo(String strInfo);
        void LogDiag(String strInfo);
    }
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000016-0000-0000-C000-000000000046")]
    interface IOleMessageFilter
    {
        /// <summary>
        /// PreserveSig makes each method return its int result directly, rather than having interop
        /// turn it into an exception.
        /// </summary>
        [PreserveSig]
        int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType);

        [PreserveSig]
        int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType);
    }

    /// <summary>
    /// Values are distinct bits, so levels combine: Error | Warning is 3.
    /// </summary>
    [Flags]
    public enum VerboseLevel {
        Quiet=0,
        Error = 1,
        Warning=2,
        Info=4,
        Diagnostic=8
    };
}
