/*
 * Backs the setup wizard's WPF bindings, collecting the licence key, base path, Visual Studio
 * selection, install options, character-set width and verbose level, and reporting validation
 * through IDataErrorInfo. The constructor seeds every value from the machine: installed versions,
 * the stored key, the path derived from the executable, the installed Visual Studio versions, the
 * debug DLLs and the registered character width. Each query of the string indexer also recomputes
 * IsValid and EnableMultiplePackage, so those two flags follow whatever the view last validated.
 * Key and character width keep a baseline copy so the caller can detect edits and, after applying
 * them, move the baseline with the Reset methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;

using FirstFloor.ModernUI.Presentation;

namespace setup
{
    /// <summary>
    /// This is the main view model for the Setup wizard. It provides validation for values entered by the user.
    /// </summary>
    public class SetupViewModel : NotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Root of the installation, taken from the executable's folder cut before "\bin\sd"; the
        /// debug-DLL probe and SetupRegister both read it.
        /// </summary>
        private string m_strBasePath;
        private VerboseLevelTypes m_eVerboseLevelSelector = VerboseLevelTypes.InfoAndWarningAndError;
        private SetupBase.VSVersionList m_eVSVersionList;
        /// <summary>
        /// Visual Studio versions actually found on the machine; m_eVSVersionList is always kept as
        /// a subset of it in the constructor.
        /// </summary>
        private SetupBase.VSVersionList m_eVSVersionListAvailable;
        private SetupBase.CharSetWidth m_eCharSetWidth;
        /// <summary>
        /// Character width read at startup, the baseline that HasCharSetChanged compares against
        /// until ResetCharSetChange moves it.
        /// </summary>
        private SetupBase.CharSetWidth m_eCharSetWidthOriginal;
        private InstallType m_eInstallType;
        private string m_strKey;
        /// <summary>
        /// Key at startup, the baseline for HasKeyChanged until ResetKeyChange moves it.
        /// </summary>
        private string m_strKeyOriginal;
        /// <summary>
        /// By default every option is selected; HelpFile, Toolbox, Visualizer and WizardAddIn each
        /// need a Visual Studio version, Registry does not.
        /// </summary>
        private InstallOpt m_eInstallOptions = InstallOpt.Registry | InstallOpt.HelpFile | InstallOpt.Toolbox | InstallOpt.Visualizer | InstallOpt.WizardAddIn;
        private int[] m_arrAssemblyVersion;
        private bool m_bDoesDebugVersionExist;
        /// <summary>
        /// Written only by the validation indexer, never by the constructor, so it stays false
        /// until the view first validates a property.
        /// </summary>
        private bool m_bIsValid;
        private bool m_bEnableMultiplePkg;
        /// <summary>
        /// Installed versions mapped to their install directories; GetInstallDirOfVersion looks
        /// values up here.
        /// </summary>
        private Dictionary<Version, string> m_dicInstalledDalteRiaVersions;
        private Version m_verCurrentDalteRiaVersion;
        private bool m_bDebugToolbox;

        /// <summary>
        /// Constructor
        /// </summary>
        public SetupViewModel(SetupBase.VSVersionList eVSVersionList, string strInitialKey)
        {
            // Loaded first because the current-version lookup on the next line searches its keys.
            m_dicInstalledDalteRiaVersions = Utility.GetRepInstallDirs(true);
            // Picks the installed version whose major equals SDVERNUM / 100 and whose build equals
            // PATCHNUM, as in the registry key "08.00.006" for SDVERNUM 800 with PATCHNUM 6. Stays
            // null when no installed version matches.
            m_verCurrentDalteRiaVersion = m_dicInstalledDalteRiaVersions.Keys.FirstOrDefault(x => x.Major == DalteRia.Version.SDVERNUM / 100 && x.Build == DalteRia.Version.PATCHNUM);

            m_arrAssemblyVersion = GetAssemblyVersion();

            string strPath, strCharSet;
            short nVerbose;
            int nKeyOptions;

            // A key passed in by the caller wins; otherwise the stored key is read, and only its
            // first out value is used here.
            if (string.IsNullOrEmpty(strInitialKey))
            {
                SetupKey.GetKey(out strCharSet, out nVerbose, out nKeyOptions);
            }
            else
            {
                strCharSet = strInitialKey;
            }

            // The base path comes from where this assembly sits, not from the working directory.
            strPath = Path.GetDirectoryName(typeof(SetupViewModel).Assembly.Location);

            strPath = GetDalteRiaPath(strPath);
            m_strBasePath = strPath;


            // Assigned through the property so PropertyChanged fires; the baseline is then set to
            // the same text, so HasKeyChanged starts false.
            Key = strCharSet;
            m_strKeyOriginal = strCharSet;

            m_eVSVersionListAvailable = SetupBase.BuildInstallVSList();
            // The requested versions are cut down to installed ones; if none remain, the single
            // newest installed version is chosen. Example: request VS2013|VS2019 with only VS2017
            // installed gives 0 after the mask, so VS2017 is selected.
            eVSVersionList &= m_eVSVersionListAvailable;
            m_eVSVersionList = eVSVersionList == 0 ? GetLatestVS() : eVSVersionList;

            // Must run after m_strBasePath is set, because the probe builds its paths from it.
            m_bDoesDebugVersionExist = DoesDebugVersionExist();

            // The presence of the debug kernel DLL is what makes the install a debug one
            // (Upgrade and New in an earlier InstallType: the same values).
            m_eInstallType = m_bDoesDebugVersionExist ? InstallType.InstallDebug : InstallType.Install;

            // Built with a null log only to read the width currently registered under the base
            // path; the copy into the baseline makes HasCharSetChanged start false.
            SetupRegister sup = new SetupRegister(null, m_strBasePath, m_arrAssemblyVersion);
            m_eCharSetWidth = sup.RegisterCharGetWidth();
            m_eCharSetWidthOriginal = m_eCharSetWidth;

            m_bDebugToolbox = false;
            m_bEnableMultiplePkg = false;
        }

         /// <summary>
         /// Looks for the debug kernel DLL under bin\sdwin32 first and falls back to bin\sdwin64,
         /// returning true if either file exists.
         /// </summary>
         private bool DoesDebugVersionExist()
        {
            bool bDebugFileExists;
            string strFileName = Path.Combine(m_strBasePath, "bin", "sdwin32", "sdkrnlv80d.dll");
            bDebugFileExists = File.Exists(strFileName);

            if (!bDebugFileExists)
            {
                strFileName = Path.Combine(m_strBasePath, "bin", "sdwin64", "sdkrnlv80d.dll");
                bDebugFileExists = File.Exists(strFileName);
            }

            return bDebugFileExists;
        }

        public bool DebugVersionExist
        {
            get
            {
                return this.m_bDoesDebugVersionExist;
            }
        }

        /// <summary>
        /// Get the current version of the installer. Should match the version number of the executable.
        /// </summary>
        private static int[] GetAssemblyVersion()
        {
            Version verX = typeof(SetupViewModel).Assembly.GetName().Version;
            return new int[]
            {
                verX.Major,
                verX.Minor,
                verX.Build,
                verX.MinorRevision + (verX.MajorRevision << 16)
            };
        }

        /// <summary>
        /// Determine the latest version of Visual Studio installed on this machine
        /// </summary>
        private SetupBase.VSVersionList GetLatestVS()
        {
            // Tests the available mask from newest to oldest and returns exactly one flag, or 0
            // when none of VS2010 to VS2019 is installed; it reads m_eVSVersionListAvailable, so
            // that field must be set before the call.
            SetupBase.VSVersionList vsVersionList = 0;

            if ((m_eVSVersionListAvailable & SetupBase.VSVersionList.VS2019) != 0)
            {
                vsVersionList = SetupBase.VSVersionList.VS2019;
            }
            else if ((m_eVSVersionListAvailable & SetupBase.VSVersionList.VS2017) != 0)
            {
                vsVersionList = SetupBase.VSVersionList.VS2017;
            }
            else if ((m_eVSVersionListAvailable & SetupBase.VSVersionList.VS2015) != 0)
            {
                vsVersionList = SetupBase.VSVersionList.VS2015;
            }
            else if ((m_eVSVersionListAvailable & SetupBase.VSVersionList.VS2013) != 0)
            {
                vsVersionList = SetupBase.VSVersionList.VS2013;
            }
            else if ((m_eVSVersionListAvailable & SetupBase.VSVersionList.VS2012) != 0)
            {
                vsVersionList = SetupBase.VSVersionList.VS2012;
            }
            else if ((m_eVSVersionListAvailable & SetupBase.VSVersionList.VS2010) != 0)
            {
                vsVersionList = SetupBase.VSVersionList.VS2010;
            }

            return vsVersionList;
        }

        #region IDataErrorInfo Members
        /// <summary>
        /// Validate the user inputs
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                // Null means the named property is valid; names other than Key, BasePath,
                // InstallOptions and VSVersionList always get null but still trigger the flag
                // updates below.
                string err = null;
                if (propertyName == "Key")
                {
                    if (string.IsNullOrEmpty(m_strKey))
                        err = Properties.Resources.Required;
                    else if (m_strKey.Length != 4 + 1 + 4 + 1 + 4 || m_strKey[4] != '-' || m_strKey[9] != '-')
                        err = Properties.Resources.KeyFormat;
                }
                if (propertyName == "BasePath")
                {
                    err = string.IsNullOrEmpty(m_strBasePath) ? Properties.Resources.Required : null;
                }
                // Options that install into Visual Studio demand at least one selected version;
                // with Registry alone and no version selected, no error is reported.
                if (propertyName == "InstallOptions" || propertyName == "VSVersionList")
                {
                    if (m_eInstallOptions.HasFlag(InstallOpt.All) || m_eInstallOptions.HasFlag(InstallOpt.AllWithoutHelp) || m_eInstallOptions.HasFlag(InstallOpt.HelpFile) || m_eInstallOptions.HasFlag(InstallOpt.Toolbox) || m_eInstallOptions.HasFlag(InstallOpt.Visualizer) || m_eInstallOptions.HasFlag(InstallOpt.WizardAddIn))
                    {
                        if (m_eVSVersionList == 0)
                            err = Properties.Resources.SelectVS;
                    }
                }

                // Multiple-package mode is offered only when the wizard add-in is chosen together
                // with VS2017 or VS2019.
                EnableMultiplePackage = m_eInstallOptions.HasFlag(InstallOpt.WizardAddIn) && (m_eVSVersionList.HasFlag(SetupBase.VSVersionList.VS2017) || m_eVSVersionList.HasFlag(SetupBase.VSVersionList.VS2019));

                // Recomputed on every validation query regardless of which property was asked,
                // repeating the key, path and Visual Studio checks so one flag can gate the
                // wizard.
                IsValid = !string.IsNullOrEmpty(m_strKey)
                                     && m_strKey.Length == 14
                                     && m_strKey[4] == '-'
                                     && m_strKey[9] == '-'
                                     && !string.IsNullOrEmpty(m_strBasePath)
                                     && !(m_eVSVersionList == 0 && (m_eInstallOptions.HasFlag(InstallOpt.HelpFile) || m_eInstallOptions.HasFlag(InstallOpt.Toolbox) || m_eInstallOptions.HasFlag(InstallOpt.Visualizer) || m_eInstallOptions.HasFlag(InstallOpt.WizardAddIn)));
                return err;
            }
        }

        public int[] AssemblyVersion
        {
            get
            {
                return m_arrAssemblyVersion;
            }
        }

        public string Error
        {
            // This property is not used, but is required to support IDataErrorInfo.
            get { return null; }
        }

        public bool DebugToolbox
        {
            get
            {
                return m_bDebugToolbox;
            }
            set
            {
                if (m_bDebugToolbox != value)
                {
                    m_bDebugToolbox = value;
                    OnPropertyChanged("DebugToolbox");
                }
            }
        }

        public InstallType InstallType
        {
            get
            {
                return m_eInstallType;
            }
            set
            {
                if (m_eInstallType != value)
                {
                    m_eInstallType = value;
                    OnPropertyChanged("InstallType");
                }
            }
        }


        /// <summary>
        /// Key
        /// </summary>
        public string Key
        {
            get
            {
                return m_strKey;
            }

            set
            {
                if (m_strKey != value)
                {
                    m_strKey = value;
                    OnPropertyChanged("Key");
                }
            }
        }

        /// <summary>
        /// BasePath
        /// </summary>
        public string BasePath
        {
            get
            {
                return m_strBasePath;
            }

            set
            {
                if (m_strBasePath != value)
                {
                    m_strBasePath = value;
                    OnPropertyChanged("BasePath");
                }
            }
        }

        /// <summary>
        /// CharSetWidth
        /// </summary>
        public SetupBase.CharSetWidth CharSetWidth
        {
            get
            {
                return m_eCharSetWidth;
            }

            set
            {
                if (m_eCharSetWidth != value)
                {
                    m_eCharSetWidth = value;
                    OnPropertyChanged("CharSetWidth");
                }
            }
        }

        /// <summary>
        /// Casts between the enum and its integer value; the setter writes the field directly, so
        /// no CharSetWidth notification is raised, though HasCharSetChanged sees the new value.
        /// </summary>
        public int CharSetWidthAsInt
        {
            get
            {
                return (int)m_eCharSetWidth;
            }
            set
            {
                m_eCharSetWidth = (SetupBase.CharSetWidth)value;
            }
        }

        /// <summary>
        /// Verbose Level UI selector
        /// </summary>
        public VerboseLevelTypes VerboseLevelSelector
        {
            get
            {
                return m_eVerboseLevelSelector;
            }

            set
            {
                if (m_eVerboseLevelSelector != value)
                {
                    m_eVerboseLevelSelector = value;
                    OnPropertyChanged("VerboseLevelSelector");
                }
            }
        }

        /// <summary>
        /// Verbose Level
        /// </summary>
        public VerboseLevel VerboseLevel
        {
            get
            {
                VerboseLevel verboseLevel;
                // Turns the single UI choice into cumulative flags: WarningAndError gives
                // Error|Warning, and the default selector InfoAndWarningAndError adds Info; a
                // value outside the five cases throws.
                switch (m_eVerboseLevelSelector)
                {
                    case VerboseLevelTypes.Quiet:
                        verboseLevel = VerboseLevel.Quiet;
                        break;

                    case VerboseLevelTypes.Error:
                        verboseLevel = VerboseLevel.Error;
                        break;

                    case VerboseLevelTypes.WarningAndError:
                        verboseLevel = VerboseLevel.Error | VerboseLevel.Warning;
                        break;

                    case VerboseLevelTypes.InfoAndWarningAndError:
                        verboseLevel = VerboseLevel.Error | VerboseLevel.Warning | VerboseLevel.Info;
                        break;

                    case VerboseLevelTypes.All:
                        verboseLevel = VerboseLevel.Error | VerboseLevel.Warning | VerboseLevel.Info | VerboseLevel.Diagnostic;
                        break;

                    default:
                        throw new ArgumentNullException("m_eVerboseLevelSelector");

                }
                return verboseLevel;
            }
        }

        /// <summary>
        /// List of Visual Studio versions that are available
        /// </summary>
        public SetupBase.VSVersionList VSVersionListAvailable
        {
            get
            {
                return m_eVSVersionListAvailable;
            }
        }

        /// <summary>
        /// List of Visual Studio versions to include
        /// </summary>
        public SetupBase.VSVersionList VSVersionList
        {
            get
            {
                return m_eVSVersionList;
            }
            set
            {
                if (m_eVSVersionList != value)
                {
                    m_eVSVersionList = value;
                    // Both names are raised because the indexer judges InstallOptions and
                    // VSVersionList together, so a view validating either one re-reads its error.
                    OnPropertyChanged("VSVersionList");
                    OnPropertyChanged("InstallOptions");
                }
            }
        }

        /// <summary>
        /// List of available installer options
        /// </summary>
        public InstallOpt InstallOptions
        {
            get
            {
                return m_eInstallOptions;
            }
            set
            {
                if (m_eInstallOptions != value)
                {
                    m_eInstallOptions = value;
                    OnPropertyChanged("InstallOptions");
                    OnPropertyChanged("VSVersionList");
                }
            }
        }

        public string[] ListOfCharSetOptions
        {
            get
            {
                return new string[] { Properties.Resources.CharSetNull, Properties.Resources.Ansi, Properties.Resources.Unicode };
            }
        }

        /// <summary>
        /// The list of Versions that exist
        /// </summary>
        public Version[] ListOfDalteRiaVersions
        {
            get
            {
                // Builds a new array from the dictionary keys on each read, in the dictionary's
                // enumeration order.
                return m_dicInstalledDalteRiaVersions.Keys.ToArray();
            }
        }

        public Version CurrentDalteRiaVersion
        {
            get
            {
                return m_verCurrentDalteRiaVersion;
            }
            set
            {
                // Version overloads != as value comparison, so assigning an equal but distinct
                // Version raises no notification.
                if (m_verCurrentDalteRiaVersion != value)
                {
                    m_verCurrentDalteRiaVersion = value;
                    OnPropertyChanged("CurrentDalteRiaVersion");
                }
            }
        }

        public bool HasCharSetChanged
        {
            get
            {
                // True once the width differs from the baseline, even if it was changed through
                // CharSetWidthAsInt.
                return m_eCharSetWidth != m_eCharSetWidthOriginal;
            }
        }

        public bool HasKeyChanged
        {
            get
            {
                return m_strKey != m_strKeyOriginal;
            }
        }

        /// <summary>
        /// Called after the new key has been applied, so HasKeyChanged reports false until the next
        /// edit.
        /// </summary>
        public void ResetKeyChange()
        {
            m_strKeyOriginal = m_strKey;
        }

        public void ResetCharSetChange()
        {
            m_eCharSetWidthOriginal = m_eCharSetWidth;
        }

        #endregion IDataErrorInfo Members

        #region Helper functions

        /// <summary>
        /// Determine the DalteRia path from the EXE path
        /// </summary>
        static private string GetDalteRiaPath(string strExePath)
        {
            string strPath;
            // Case-insensitive search with the separator adapted to the platform;
            // "D:\Tools\bin\sdwin64" becomes "D:\Tools", and a path without "\bin\sd" is returned
            // unchanged.
            int nIndex = strExePath.IndexOf(@"\bin\sd".Replace('\\', Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);

            strPath = nIndex == -1 ? strExePath : strExePath.Substring(0, nIndex);
            return strPath;
        }

        /// <summary>
        /// Are all user inputs valid?
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.m_bIsValid;
            }
            set
            {
                if (this.m_bIsValid != value)
                {
                    this.m_bIsValid = value;
                    OnPropertyChanged("IsValid");
                }
            }
        }

        public bool EnableMultiplePackage
        {
            get
            {
                return this.m_bEnableMultiplePkg;
            }
            set
            {
                if (this.m_bEnableMultiplePkg != value)
                {
                    this.m_bEnableMultiplePkg = value;
                    OnPropertyChanged("EnableMultiplePackage");
                }
            }
        }

        /// <summary>
        /// Get the installation directory for the given version
        /// </summary>
        internal string GetInstallDirOfVersion(Version ver)
        {
            // Throws KeyNotFoundException for a version that is not installed; values from
            // ListOfDalteRiaVersions are always keys here.
            return m_dicInstalledDalteRiaVersions[ver];
        }
        #endregion Helper functions
    }
}
