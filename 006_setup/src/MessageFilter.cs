/*
 * Installs this object as the OLE message filter so that COM calls rejected by a busy server are
 * retried after 200 ms instead of failing. Register installs it on the current thread and Revoke
 * removes it, and both ignore the previous filter they get back.
 */
using System;
using System.Runtime.InteropServices;

namespace setup {
	public class MessageFilter:IOleMessageFilter {
		[DllImport("Ole32.dll")]
		private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

		public void Register() {
			IOleMessageFilter oldFilter = null;
			CoRegisterMessageFilter(this, out oldFilter);
		}

		public void Revoke() {
			IOleMessageFilter oldFilter = null;
			CoRegisterMessageFilter(null, out oldFilter);
		}

		int IOleMessageFilter.HandleInComingCall(int dwCallType, System.IntPtr hTaskCaller, int dwTickCount, System.IntPtr lpInterfaceInfo) {
			return 0;
		}

		int IOleMessageFilter.RetryRejectedCall(System.IntPtr hTaskCallee, int dwTickCount, int dwRejectType) {
			if (dwRejectType == 2) { // server busy
				return 200; // Retry after 200 ms
			}
			// Returning -1 makes COM give up on any other rejection type.
			return -1; //can't retry, cancel the call
		}

		int IOleMessageFilter.MessagePending(System.IntPtr hTaskCallee, int dwTickCount, int dwPendingType) {
			return 2; //pending
		}
	}
}
