/*
 * Wraps a Visual Studio setup instance from the Setup Configuration API in plain .NET properties.
 * The constructor takes a one-time snapshot of packages, product, properties and failed or skipped
 * packages into lists and a dictionary. Most other properties call the underlying COM object on
 * every access. VSSetupPackageReference does the same for a single package, forwarding each
 * property to its ISetupPackageReference; VSSetupInstance builds one per package it reads.
 */
using Microsoft.VisualStudio.Setup.Configuration;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace setup {
    public class VSSetupInstance {
        ISetupInstance2 m_setupInstance2;
        List<VSSetupPackageReference> m_packageReferences;
        List<VSSetupPackageReference> m_packagesFailed;
        List<VSSetupPackageReference> m_packagesSkipped;
        VSSetupPackageReference m_product;
        Dictionary<string, string> m_dictProperies;
        /// <summary>
        /// Locale id passed to GetDescription and GetDisplayName so those strings come back
        /// localized for it.
        /// </summary>
        int m_lcid = 0x0409;

        /// <summary>
        /// Reads everything it caches up front, so later changes to the instance are not reflected
        /// in Packages, Product, Properties, FailedPackages or SkippedPackages.
        /// </summary>
        internal VSSetupInstance(ISetupInstance2 setupInstance2)
        {
            m_setupInstance2 = setupInstance2;

            ISetupPackageReference[] packageReference = m_setupInstance2.GetPackages();
            m_packageReferences = new List<VSSetupPackageReference>(packageReference.Length);
            foreach (ISetupPackageReference package in packageReference)
                m_packageReferences.Add(new VSSetupPackageReference(package));

            ISetupPackageReference tProduct = m_setupInstance2.GetProduct();
            // Product stays null when the instance reports none.
            m_product = (tProduct == null)? null : new VSSetupPackageReference(tProduct);

            ISetupPropertyStore tPropertyStore = m_setupInstance2.GetProperties();
            // With no property store the dictionary is empty rather than null, so callers can
            // enumerate it directly.
            if (tPropertyStore == null)
                m_dictProperies = new Dictionary<string, string>(0);
            else {
                string[] arrayNames = tPropertyStore.GetNames();
                m_dictProperies = new Dictionary<string, string>(arrayNames.Length);
                foreach (string name in arrayNames) {
                    // Each value is cast to string, so a non-string value throws
                    // InvalidCastException, and a repeated name makes Add throw ArgumentException.
                    string value = (string)tPropertyStore.GetValue(name);
                    m_dictProperies.Add(name, value);
                }
            }

            ISetupErrorState setupErrorState = m_setupInstance2.GetErrors();
            // No error state means both lists are empty, never null.
            if (setupErrorState == null) {
                m_packagesFailed = new List<VSSetupPackageReference>();
                m_packagesSkipped = new List<VSSetupPackageReference>();
            }
            else {
                packageReference = setupErrorState.GetFailedPackages();
                // Capacity falls back to 1 when no failed packages are returned; the list is then
                // left empty.
                m_packagesFailed = new List<VSSetupPackageReference>((packageReference == null)? 1 : packageReference.Length);

                if (packageReference != null)
                foreach (ISetupPackageReference package in packageReference)
                    m_packagesFailed.Add(new VSSetupPackageReference(package));

                // The same null handling applies to skipped packages.
                packageReference = setupErrorState.GetSkippedPackages();
                m_packagesSkipped = new List<VSSetupPackageReference>((packageReference == null) ? 1 : packageReference.Length);

                if (packageReference != null)
                foreach (ISetupPackageReference package in packageReference)
                    m_packagesSkipped.Add(new VSSetupPackageReference(package));
            }
        }
        public string Description {
            get {
                return m_setupInstance2.GetDescription(m_lcid);
            }
        }
        public string DisplayName {
            get {
                return m_setupInstance2.GetDisplayName(m_lcid);
            }
        }
        public string EnginePath {
            get {
                return m_setupInstance2.GetEnginePath();
            }
        }
        public List<VSSetupPackageReference> SkippedPackages {
            get {
                return m_packagesSkipped;
            }
        }

        public List<VSSetupPackageReference> FailedPackages {
            get {
                return m_packagesFailed;
            }
        }
        public string InstallationName {
            get {
                return m_setupInstance2.GetInstallationName();
            }
        }
        public string InstallationPath {
            get {
                return m_setupInstance2.GetInstallationPath();
            }
        }
        public string GetInstallationVersion {
            get {
                return m_setupInstance2.GetInstallationVersion();
            }
        }
        /// <summary>
        /// Rebuilds the 64-bit FILETIME from its two signed 32-bit halves and converts it to local
        /// time. Casting through uint first stops sign extension: a low half of -1 becomes
        /// 0xFFFFFFFF rather than all 64 bits set, which would otherwise overwrite the high half in
        /// the OR.
        /// </summary>
        public DateTime  InstallDate {
            get {
                FILETIME fileTime =m_setupInstance2.GetInstallDate();
                ulong high = (uint)fileTime.dwHighDateTime;
                ulong low = (uint)fileTime.dwLowDateTime;
                return DateTime.FromFileTime((long)((high << 32) | low));
            }
        }
        public string InstanceId {
            get {
                return m_setupInstance2.GetInstanceId();
            }
        }
        public List<VSSetupPackageReference> Packages {
            get {
                return m_packageReferences;
            }
        }
        public VSSetupPackageReference Product {
            get {
                return m_product;
            }
        }
        public string ProductPath {
            get {
                return m_setupInstance2.GetProductPath();
            }
        }
        public Dictionary<string, string> Properties {
            get {
                return m_dictProperies;
            }
        }
        public InstanceState State {
            get {
                return m_setupInstance2.GetState();
            }
        }
        public bool  IsComplete {
            get {
                return m_setupInstance2.IsComplete();
            }
        }
        public bool IsLaunchable {
            get {
                return m_setupInstance2.IsLaunchable();
            }
        }

        public string ResolvePath(String strPath) {
            return m_setupInstance2.ResolvePath(strPath);
        }
        /// <summary>
        /// Returns the localized display name, fetched from COM on each call.
        /// </summary>
        public override string ToString() {
            return DisplayName;
        }
        /// <summary>
        /// Compares Id with ordinal string equality against each cached package. Returns false for
        /// an unknown id, and for null unless some package reports a null Id.
        /// </summary>
        public bool IsPackageInstalled(string strPackageID) {
            bool isInstalled = Packages != null && Packages.Exists(p => p.Id == strPackageID);
            return isInstalled;
        }
    }

    
    /// <summary>
    /// Holds no cached data: each property calls the COM package reference when read.
    /// </summary>
    public class VSSetupPackageReference {
        ISetupPackageReference m_setupPackageReference;

        internal VSSetupPackageReference(ISetupPackageReference setupPackageReference) {
            m_setupPackageReference = setupPackageReference;
        }
        public string Branch {
            get {
                return m_setupPackageReference.GetBranch();
            }
        }

        public string Chip {
            get {
                return m_setupPackageReference.GetChip();
            }
        }
        public string Id {
            get {
                return m_setupPackageReference.GetId();
            }
        }
        public bool IsExtension {
            get {
                return m_setupPackageReference.GetIsExtension();
            }
        }

        public string Language {
            get {
                return m_setupPackageReference.GetLanguage();
            }
        }
        /// <summary>
        /// Calls the interface's own GetType method, which returns the package type string, not the
        /// .NET Type of the object.
        /// </summary>
        public string Type {
            get {
                return m_setupPackageReference.GetType();
            }
        }
        public string UniqueId {
            get {
                return m_setupPackageReference.GetUniqueId();
            }
        }
        public string Version {
            get {
                return m_setupPackageReference.GetVersion();
            }
        }
        /// <summary>
        /// Text form is the UniqueId, read from COM on each call.
        /// </summary>
        public override string ToString() {
            return UniqueId;
        }
    }
}
