/*
 * Wraps the Visual Studio setup configuration COM objects for one installed instance and its
 * package references in .NET types. The constructor copies the packages, product, properties, and
 * failed and skipped packages into managed collections once. The other properties call through to
 * the COM instance on every access. Package references are wrapped the same way, with each getter
 * delegating to ISetupPackageReference.
 */
using Microsoft.VisualStudio.Setup.Configuration;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace setup
{
	public class VSSetupInstance
	{
		ISetupInstance2 m_setupInstance2;

		List<VSSetupPackageReference> m_packageReferences;
		List<VSSetupPackageReference> m_packagesFailed;
		List<VSSetupPackageReference> m_packagesSkipped;

		VSSetupPackageReference m_product;

		Dictionary<string, string> m_dictProperies;

		/// <summary>
		/// 0x409 is the locale ID for English (United States). It selects the language returned by
		/// DisplayName and Description.
		/// </summary>
		int m_lcid = 0x409;

		internal VSSetupInstance(ISetupInstance2 setupInstance2)
		{
			m_setupInstance2 = setupInstance2;

			ISetupPackageReference[] setupReferences = m_setupInstance2.GetPackages();
			m_packageReferences = new List<VSSetupPackageReference>(setupReferences.Length);
			foreach (ISetupPackageReference setupPackageReference in setupReferences)
				m_packageReferences.Add(new VSSetupPackageReference(setupPackageReference));

			ISetupPackageReference setupProduct = m_setupInstance2.GetProduct();
			// Product stays null when the instance reports none, so callers must check it.
			m_product = (setupProduct == null) ? null : new VSSetupPackageReference(setupProduct);

			ISetupPropertyStore setupPropertyStore = m_setupInstance2.GetProperties();
			if (setupPropertyStore == null)
			{
				// A missing property store gives an empty dictionary rather than null.
				m_dictProperies = new Dictionary<string, string>(0);
			}
			else
			{
				string[] arStrPropertyNames = setupPropertyStore.GetNames();
				m_dictProperies = new Dictionary<string, string>(arStrPropertyNames.Length);
				foreach (string strPropName in arStrPropertyNames)
				{
					// Every value is cast to string, so a property of another type throws
					// InvalidCastException. Dictionary.Add also throws if a name repeats.
					string strValue = (string)setupPropertyStore.GetValue(strPropName);
					m_dictProperies.Add(strPropName, strValue);
				}
			}

			ISetupErrorState setupErrorState = m_setupInstance2.GetErrors();
			// With no error state, both lists are empty and never null, so FailedPackages and
			// SkippedPackages can be enumerated without checks.
			if (setupErrorState == null)
			{
				m_packagesFailed = new List<VSSetupPackageReference>(0);
				m_packagesSkipped = new List<VSSetupPackageReference>(0);
			}
			else
			{
				setupReferences = setupErrorState.GetFailedPackages();
				// When the error state returns null for this list, the list is left empty.
				m_packagesFailed = new List<VSSetupPackageReference>((setupReferences == null) ? 1 : setupReferences.Length);
				if (setupReferences != null)
				{
					foreach (ISetupPackageReference setupPackageReference in setupReferences)
						m_packagesFailed.Add(new VSSetupPackageReference(setupPackageReference));
				}

				setupReferences = setupErrorState.GetSkippedPackages();
				m_packagesSkipped = new List<VSSetupPackageReference>((setupReferences == null) ? 1 : setupReferences.Length);
				if (setupReferences != null)
				{
					foreach (ISetupPackageReference setupPackageReference in setupReferences)
						m_packagesSkipped.Add(new VSSetupPackageReference(setupPackageReference));
				}
			}
		}

		public string Description
		{
			get { return m_setupInstance2.GetDescription(m_lcid); }
		}

		public string DisplayName
		{
			get { return m_setupInstance2.GetDisplayName(m_lcid); }
		}

		public string EnginePath
		{
			get { return m_setupInstance2.GetEnginePath(); }
		}

		public List<VSSetupPackageReference> SkippedPackages
		{
			get { return m_packagesSkipped; }
		}

		public List<VSSetupPackageReference> FailedPackages
		{
			get { return m_packagesFailed; }
		}

		public string InstallationName
		{
			get { return m_setupInstance2.GetInstallationName(); }
		}

		public string InstallationPath
		{
			get { return m_setupInstance2.GetInstallationPath(); }
		}

		public string GetInstallationVersion
		{
			get { return m_setupInstance2.GetInstallationVersion(); }
		}

		public DateTime InstallDate
		{
			get
			{
				System.Runtime.InteropServices.ComTypes.FILETIME filetime = m_setupInstance2.GetInstallDate();
				// Each FILETIME half is an int, and casting through uint stops a negative word
				// from sign-extending into the other half. For example, high 1 and low 0 combine
				// to 0x100000000.
				ulong ulTemp = (uint)filetime.dwHighDateTime;
				ulTemp = (ulTemp << 32 | (uint)filetime.dwLowDateTime);
				// FromFileTime turns the count of 100-nanosecond UTC ticks into local time.
				return DateTime.FromFileTime((long)ulTemp);
			}
		}

		public string InstanceId
		{
			get { return m_setupInstance2.GetInstanceId(); }
		}

		public List<VSSetupPackageReference> Packages
		{
			get { return m_packageReferences; }
		}

		public VSSetupPackageReference Product
		{
			get { return m_product; }
		}

		public string ProductPath
		{
			get { return m_setupInstance2.GetProductPath(); }
		}

		/// <summary>
		/// This is the snapshot taken in the constructor, not a live view of the store.
		/// </summary>
		public Dictionary<string, string> Properties
		{
			get { return m_dictProperies; }
		}

		public InstanceState State
		{
			get { return m_setupInstance2.GetState(); }
		}

		public bool IsComplete
		{
			get { return m_setupInstance2.IsComplete(); }
		}

		public bool IsLaunchable
		{
			get { return m_setupInstance2.IsLaunchable(); }
		}

		public string ResolvePath(string strPath)
		{
			return m_setupInstance2.ResolvePath(strPath);
		}

		public override string ToString()
		{
			return DisplayName;
		}

		public bool IsPackageInstalled(string strPackageID)
		{
			// Matches Id with ==, an exact case-sensitive comparison, against the package list
			// captured at construction.
			bool bFound = (Packages != null && Packages.Exists(p => p.Id == strPackageID));
			return bFound; 
		}
	}

	/// <summary>
	/// Holds one package reference and reads each field from it on demand, with nothing cached.
	/// </summary>
	public class VSSetupPackageReference
	{
		ISetupPackageReference m_setupPackageReference;

		internal VSSetupPackageReference(ISetupPackageReference setupPackageReference)
		{
			m_setupPackageReference = setupPackageReference;
		}

		public string Branch
		{
			get { return m_setupPackageReference.GetBranch(); }
	}

		public string Chip
	{
			get { return m_setupPackageReference.GetChip(); }
	}

		public string Id
	{
			get { return m_setupPackageReference.GetId(); }
		}

		public bool IsExtension
		{
			get { return m_setupPackageReference.GetIsExtension(); }
	}

		public string Language
	{
			get { return m_setupPackageReference.GetLanguage(); }
		}

		/// <summary>
		/// GetType here is ISetupPackageReference's own string-returning method, not
		/// Object.GetType.
		/// </summary>
		public string Type
	{
			get { return m_setupPackageReference.GetType(); }
	}

		public string UniqueId
	{
			get { return m_setupPackageReference.GetUniqueId(); }
	}

		public string Version
	{
			get { return m_setupPackageReference.GetVersion(); }
	}

		public override string ToString()
	{
			return UniqueId;
	}
}
}
