using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Microsoft.VisualStudio.Setup.Configuration;
using System.Linq;

namespace setup {
	/// <summary>
	/// Helper class for accessing Visual Studio ISetupConfiguration
	/// </summary>
	public partial class VSStudioSetupHelper {
		/// <summary>
		/// HRESULT for an unregistered COM class.
		/// </summary>
		private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

		private ISetupConfiguration m_setupConfig;
		private ISetupConfiguration2 m_setupConfig2;
		private List<VSSetupInstance> m_completedInstances;
		private List<VSSetupInstance> m_allInstances;
		private int m_iSetupCurrentInst;

		/// <summary>
		/// Initializes a new instance of the <see cref="VSStudioSetupHelper"/> class.
		/// </summary>
		/// <exception cref="System.ApplicationException">Could not find the setup configuration class</exception>
		public VSStudioSetupHelper() {
			m_setupConfig = GetSetupConfigurationInt();
			// The cast throws if the object does not support ISetupConfiguration2; the null check
			// below only covers a null configuration.
			m_setupConfig2 = (ISetupConfiguration2) this.m_setupConfig;
			m_completedInstances = new List<VSSetupInstance>(16);
			m_allInstances = new List<VSSetupInstance>(16);
			m_iSetupCurrentInst = 0;
			if (m_setupConfig2 != null) {
				// Completed installations are kept apart from all installations, which may include
				// incomplete ones. Only the completed list drives the current-instance index.
				EnumInstance(m_setupConfig2.EnumInstances(), m_completedInstances);
				EnumInstance(m_setupConfig2.EnumAllInstances(), m_allInstances);
			}
		}

		[DllImport("Microsoft.VisualStudio.Setup.Configuration.Native.dll", ExactSpelling = true)]
		private static extern int GetSetupConfiguration([MarshalAs(UnmanagedType.Interface), Out] out ISetupConfiguration configuration, IntPtr reserved);

		/// <summary>
		/// Creates the setup configuration through COM. Where its class is not registered, or where
		/// COM itself is missing (ole32 not found), the setup engine's native library hands it out.
		/// </summary>
		/// <exception cref="System.ApplicationException">Could not find the setup configuration class</exception>
		private static ISetupConfiguration GetSetupConfigurationInt() {
			ISetupConfiguration setupConfig;
			try {
				setupConfig = new SetupConfiguration();
			}
			catch (Exception ex) when (ex.HResult == REGDB_E_CLASSNOTREG || ex is DllNotFoundException) {
				int hr = GetSetupConfiguration(out setupConfig, IntPtr.Zero);
				if (hr < 0) {
					throw new ApplicationException("Could not find the setup configuration class", Marshal.GetExceptionForHR(hr));
				}
			}
			return setupConfig;
		}

		private void EnumInstance(IEnumSetupInstances enumInstances, List<VSSetupInstance> list) {
			int fetched;
			ISetupInstance2 setupInst2;
			ISetupInstance[] instance = new ISetupInstance[1];
			do {
				// Fetches one instance per call; a fetched count of zero marks the end of the
				// enumeration.
				enumInstances.Next(1, instance, out fetched);
				if (fetched > 0) {
					setupInst2 = (ISetupInstance2)instance[0];
					if (setupInst2 != null) {
						list.Add(new VSSetupInstance(setupInst2));
					}
				}
			} while (fetched > 0);
		}
		/// <summary>
		/// Gets the completed Visual Studio setup instances found in the system
		/// </summary>
		public List<VSSetupInstance> CompletedInstances { get { return m_completedInstances; } }

		/// <summary>
		/// Gets all the Visual Studio setup instances found in the system
		/// </summary>
		public List<VSSetupInstance> AllInstances { get { return m_allInstances; } }

		/// <summary>
		/// Gets the current visual studio setup instance
		/// </summary>
		/// <exception cref="System.ApplicationException">No Visual Studio instance complete in this system</exception>
		public VSSetupInstance CurrentVisualStudioSetupInstance {
			get {
				VSSetupInstance setupInstance = null;
				if (m_completedInstances.Count == 0) {
					throw new ApplicationException("No setup instance was completed for this computer.");
				}
				// The index always stays within the completed list, because only the methods below
				// change it and they check the bounds.
				setupInstance = m_completedInstances[m_iSetupCurrentInst];
				
				return setupInstance;
			}
		}

		/// <summary>
		/// Retrieves a specific visual studio setup instance based on the specified Visual Studio version
		/// </summary>
		/// <param name="eVersion">The desired visual studio version</param>
		/// <returns>The visual studio setup instance corresponding to the specified Visual Studio version. Null if it can not be found.</returns>
		public VSSetupInstance GetSpecificVisualStudioSetupInstance(SetupBase.VSVersion eVersion) {
			VSSetupInstance vsInstance = null;
			if (m_completedInstances.Count != 0) {
				string strVersionNumber = SetupBase.GetVStudioVerNumber(eVersion).ToString();
				// Prefix match on the version string: for 15 this matches "15.9.x". A one-digit
				// number could also match a longer major version with the same leading digit.
				vsInstance = m_completedInstances.FirstOrDefault(t => t.GetInstallationVersion.StartsWith(strVersionNumber));
			}
			return vsInstance;
		}
		/// <summary>
		/// Changes the current visual studio setup instance
		/// </summary>
		/// <param name="iSetupInstanceIndex">Index of the desired setup instance</param>
		/// <exception cref="System.IndexOutOfRangeException">Setup instance out of range!</exception>
		public void ChangeVisualStudioSetupInstance(int iSetupInstanceIndex) {
			if (iSetupInstanceIndex < 0 || iSetupInstanceIndex > m_completedInstances.Count - 1) {
				throw new IndexOutOfRangeException("Setup instance out of range!");
			}
			this.m_iSetupCurrentInst = iSetupInstanceIndex;
		}

		/// <summary>
		/// Changes the setup instance to the next element in the setup instance list
		/// </summary>
		/// <returns>true if there are more instances, otherwise false</returns>
		public bool NextVisualStudioSetupInstance() {
			int setupInstances = m_completedInstances.Count;
			bool result;
			// Stays on the last instance and returns false instead of wrapping around.
			if (m_iSetupCurrentInst + 1 < setupInstances) {
				this.m_iSetupCurrentInst++;
				result = true;
			} else {
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Changes the setup instance to the previous element in the setup instance list
		/// </summary>
		/// <returns>true if there are more instances, otherwise false</returns>
		public bool PreviousVisualStudioSetupInstance() {
			bool result;
			if (this.m_iSetupCurrentInst - 1 >= 0) {
				this.m_iSetupCurrentInst--;
				result = true;
			} else {
				result = false;
			}
			return result;
		}

	}
}
