/*
 * Installs and removes a help collection in the Visual Studio help system of each selected Visual
 * Studio version by running that help system's own command-line tool. RegisterHelp and
 * UnregisterHelp intersect the caller's version flags with BuildInstallVSList, walk m_vsInfo, and
 * send each matching version to a pair of methods for Help 1.0, 2.0, 2.1, 2.2 or 2.3. Each method
 * finds the tool's folder through GetHelpDir and builds an argument string from the major assembly
 * version and the HelpFiles folder under m_strBasePath. It then runs the tool through Execute and
 * turns the exit code into a log entry and a bool. In RegisterHelp each install is preceded by a
 * quiet uninstall, and VS2017 and VS2019 share one Help 2.3 registration per call.
 */
using System;
using System.Linq;
using System.IO;
using Microsoft.Win32;


namespace setup
{
    /// <summary>
    /// Relies on the base class for Log, m_strBasePath, m_arrAssemblyVersion, m_vsInfo and Execute;
    /// only RegisterHelp and UnregisterHelp are public.
    /// </summary>
    public class SetupHelp : SetupBase
    {
        public SetupHelp(ILog log, string strBasePath, int[] arrAssemblyVersion) : base(log, strBasePath, arrAssemblyVersion)
        {

        }

        /// <summary>
        /// Folder that must hold HelpContentSetup.msha, which every install command points the tool
        /// at; e.g. base path C:\App gives C:\App\bin\sdwin32\HelpFiles. Uninstall commands do not
        /// use it, since they name the content by book, SKU or product instead.
        /// </summary>
        private string DalteRiaHelpDir
        {
            get
            {
                string strHelpDir = Path.Combine(m_strBasePath, @"bin\sdwin32\HelpFiles");
                return strHelpDir;
            }
        }
        // Get the VSHelpAppRoot from the registry
        private string GetHelpDir(int iVersion, int iSubVersion)
        {
            string strHelpDir;

            try
            {
                // A 64-bit process reads the Wow6432Node branch explicitly, while a 32-bit process
                // uses the plain path, which Windows redirects to that same branch on 64-bit
                // systems, so the 32-bit registration is read either way. The {0}.{1} pair becomes
                // e.g. v2.3 for GetHelpDir(2, 3).
                string strKey = IntPtr.Size == 4 ? @"SOFTWARE\Microsoft\Help\v{0}.{1}" : @"SOFTWARE\Wow6432Node\Microsoft\Help\v{0}.{1}";
                strKey = String.Format(strKey, iVersion.ToString(), iSubVersion.ToString());
                // OpenSubKey returns null for a missing key, so an absent help version yields null
                // rather than an exception.
                RegistryKey k = Registry.LocalMachine.OpenSubKey(strKey);
                if (k == null)
                {
                    strHelpDir = null;
                }
                else
                {
                    // A missing AppRoot value also yields null; callers test with IsNullOrEmpty,
                    // so null and empty both mean the component is not installed.
                    strHelpDir = (string)k.GetValue("AppRoot", null, RegistryValueOptions.None);
                }
            }
            catch
            {
                // Any registry failure, such as denied access or a non-string AppRoot failing the
                // cast, is treated like an absent installation.
                strHelpDir = null;
            }
            return strHelpDir;
        }

        // Install the DALTERIA help for VS2010
        private bool InstallMSHelpV1()
        {
            // Stays true when Help 1.0 is absent: a missing component only warns and does not fail
            // the overall registration.
            bool status = true;
            string strHelpDir = GetHelpDir(1, 0);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V1 not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                string strHelpSrc = DalteRiaHelpDir;
                // HelpLibManager.exe is looked for directly in the AppRoot folder read from the
                // registry.
                strFilePath = Path.Combine(strHelpDir, "HelpLibManager.exe");
                strArguments = "/product VS /version 100 /locale en-US /vendor Elvirio /productName \"REP++ {0} for NET\" /sourceMedia \"{1}\\HelpContentSetup.msha\" /install /silent";
                // Example: major version 9 and base C:\App give a productName ending in "9 for
                // NET" and sourceMedia C:\App\bin\sdwin32\HelpFiles\HelpContentSetup.msha;
                // /version 100 is fixed and does not follow the assembly version.
                strArguments = String.Format(strArguments, m_arrAssemblyVersion[0].ToString(),strHelpSrc);

                // The int from Execute is treated as the tool's exit status; for an install only 0
                // counts as success.
                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo("VS2010: Help installed.");
                }
                else
                {
                    Log.LogError("VS2010: Error installing help. Status = " + i.ToString());
                    status = false;
                }
            }


            return status;
        }
        // Uninstall the DALTERIA help for VS2010
        private bool UninstallMSHelpV1(bool bQuiet)
        {
            bool status = true;
            string strHelpDir = GetHelpDir(1, 0);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V1 not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                strFilePath = Path.Combine(strHelpDir, "HelpLibManager.exe");
                // The mediaBookList name repeats the install's productName and depends only on
                // m_arrAssemblyVersion[0], so minor and build numbers play no part in what is
                // removed.
                strArguments = "/product VS /version 100 /locale en-US /vendor Elvirio /productName \"REP++ {0} for NET\" /mediaBookList \"REP++ {0} for NET\" /uninstall /silent";
                strArguments = String.Format(strArguments, m_arrAssemblyVersion[0].ToString());

                // Exit code 200 is handled as "help not installed": it leaves status true and
                // warns only when bQuiet is false, which lets RegisterHelp uninstall before every
                // install without reporting a failure.
                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo("VS2010: Help uninstalled.");
                }
                else if (i == 200)
                {
                    if (!bQuiet)
                    {
                        Log.LogWarning("VS2010: Help not installed.");
                    }
                }
                else
                {
                    // Any other non-zero code fails the call.
                    Log.LogError("VS2010: Error uninstalling help. Status = " + i.ToString());
                    status = false;
                }
            }


            return status;
        }

        // Get the SKUID to uninstall/install help in VS2012/VS2013
        private string GetSKUID()
        {
            string strSKUID;

            // The SKU GUID is chosen by major assembly version alone; only 8 and 9 have one, and
            // any other major version throws.
            switch (m_arrAssemblyVersion[0])
            {
                case 8:
                    strSKUID = "BC68155E-6C5E-460F-9D80-D12B887FF121";
                    break;
                case 9:
                    strSKUID = "6C540B39-F97D-4925-8283-108AF537ADB3";
                    break;
                // Nothing in this class catches this exception, so it leaves RegisterHelp or
                // UnregisterHelp. It is only reached after GetHelpDir has found Help 2.0 or 2.1,
                // so a machine without them never throws here.
                default:
                    throw new ApplicationException("Please defined a new skuid using uuidgen");
            }
            return strSKUID;
        }

        // Install the DALTERIA help for VS2012
        private bool InstallMSHelpV2()
        {
            bool status = true;
            string strHelpDir = GetHelpDir(2, 0);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V2 component not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                string strHelpSrc = DalteRiaHelpDir;
                // Help 2.x uses HlpCtntMgr.exe rather than HelpLibManager.exe, with an /operation
                // verb and a catalog name; VisualStudio11 is the catalog given for VS2012.
                strFilePath = Path.Combine(strHelpDir, "HlpCtntMgr.exe");
                // Called only after the component check, so a missing Help 2.0 returns true
                // without consulting the SKU table.
                string strSKUID = GetSKUID();
                strArguments = "/operation install /catalogName VisualStudio11 /sourceUri \"{0}\\HelpContentSetup.msha\" /locale en-US /skuid {1} /silent";
                // Example with base C:\App and major version 8: sourceUri becomes
                // C:\App\bin\sdwin32\HelpFiles\HelpContentSetup.msha and skuid the GUID GetSKUID
                // returns for 8.
                strArguments = String.Format(strArguments, strHelpSrc, strSKUID);

                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo("VS2012: Help installed.");
                }
                else
                {
                    Log.LogError("VS2012: Error installing help. Status = " + i.ToString());
                    status = false;
                }
            }


            return status;
        }

        // Uninstall the DALTERIA help for VS2012
        private bool UninstallMSHelpV2(bool bQuiet)
        {
            bool status = true;
            string strHelpDir = GetHelpDir(2, 0);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V2 component not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                strFilePath = Path.Combine(strHelpDir, "HlpCtntMgr.exe");
                string strSKUID = GetSKUID();
                // No source file is needed; the content is identified by the catalog and the same
                // SKU GUID the install used, so the two must keep agreeing.
                strArguments = "/operation uninstall /catalogName VisualStudio11 /locale en-US /skuid {0} /silent";
                strArguments = String.Format(strArguments, strSKUID);

                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo("VS2012: Help uninstalled.");
                }
                else if (i == 200)
                {
                    // Same 200 convention as the Help 1.0 uninstall: not installed is a warning,
                    // not a failure.
                    if (!bQuiet)
                    {
                        Log.LogWarning("VS2012: Help not installed.");
                    }
                }
                else
                {
                    Log.LogError("VS2012: Error uninstalling help. Status = " + i.ToString());
                    status = false;
                }
            }


            return status;
        }

        // Install the DALTERIA help for VS2013
        private bool InstallMSHelpV21()
        {
            bool status = true;
            // Differs from the Help 2.0 install only in the version looked up (2.1) and the
            // VisualStudio12 catalog; the SKU GUID is the same one.
            string strHelpDir = GetHelpDir(2, 1);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V2.1 component not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                string strHelpSrc = DalteRiaHelpDir;
                strFilePath = Path.Combine(strHelpDir, "HlpCtntMgr.exe");
                string strSKUID = GetSKUID();
                strArguments = "/operation install /catalogName VisualStudio12 /sourceUri \"{0}\\HelpContentSetup.msha\" /locale en-US /skuid {1} /silent";
                strArguments = String.Format(strArguments, strHelpSrc, strSKUID);

                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo("VS2013: Help installed.");
                }
                else
                {
                    Log.LogError("VS2013: Error installing help. Status = " + i.ToString());
                    status = false;
                }
            }


            return status;
        }

        // Uninstall the DALTERIA help for VS2013
        private bool UninstallMSHelpV21(bool bQuiet)
        {
            bool status = true;
            string strHelpDir = GetHelpDir(2, 1);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V2.1 component not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                strFilePath = Path.Combine(strHelpDir, "HlpCtntMgr.exe");
                string strSKUID = GetSKUID();
                strArguments = "/operation uninstall /catalogName VisualStudio12 /locale en-US /skuid {0} /silent";
                // Example: major version 9 puts 9's GUID into /skuid, matching what
                // InstallMSHelpV21 registered.
                strArguments = String.Format(strArguments, strSKUID);

                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo("VS2013: Help uninstalled.");
                }
                else if (i == 200)
                {
                    if (!bQuiet)
                    {
                        Log.LogWarning("VS2013: Help not installed.");
                    }
                }
                else
                {
                    Log.LogError("VS2013: Error uninstalling help. Status = " + i.ToString());
                    status = false;
                }
            }


            return status;
        }

        // Install the DALTERIA help for VS2015
        private bool InstallMSHelpV22()
        {
            bool status = true;
            string strHelpDir = GetHelpDir(2, 2);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V2.2 component not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                string strHelpSrc = DalteRiaHelpDir;
                strFilePath = Path.Combine(strHelpDir, "HlpCtntMgr.exe");
                // Unlike Help 2.0 and 2.1, the arguments carry no /skuid and add /wait 0.
                strArguments = "/operation install /catalogName VisualStudio14 /sourceUri \"{0}\\HelpContentSetup.msha\" /locale en-US /silent /wait 0";
                strArguments = String.Format(strArguments, strHelpSrc);

                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo("VS2015: Help installed.");
                }
                else
                {
                    Log.LogError("VS2015: Error installing help. Status = " + i.ToString());
                    status = false;
                }
            }


            return status;
        }

        // Uninstall the DALTERIA help for VS2015
        private bool UninstallMSHelpV22(bool bQuiet)
        {
            bool status = true;
            string strHelpDir = GetHelpDir(2, 2);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V2.2 component not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                strFilePath = Path.Combine(strHelpDir, "HlpCtntMgr.exe");
                // Without a SKU, the uninstall names the content by vendor, productName and
                // bookList; e.g. major version 9 fills both {0} slots with 9.
                strArguments = "/operation uninstall /catalogName VisualStudio14 /locale en-US /silent /wait 0 /vendor \"Elvirio\" /productName \"Rep++ {0} for NET\" /bookList \"Rep++ {0} for NET\"";
                strArguments = String.Format(strArguments, m_arrAssemblyVersion[0].ToString());
                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo("VS2015: Help uninstalled.");
                }
                else if (i == 200)
                {
                    if (!bQuiet)
                    {
                        Log.LogWarning("VS2015: Help not installed.");
                    }
                }
                else
                {
                    Log.LogError("VS2015: Error uninstalling help. Status = " + i.ToString());
                    status = false;
                }
            }

            return status;
        }
        // Install MS Help for VS2017 and VS2019
        private bool InstallMSHelpV23(VSVersion eVersion)
        {
            bool status = true;
            // VS2017 and VS2019 both go through Help 2.3 and the VisualStudio15 catalog, so
            // eVersion changes only the log text, not the command.
            string strHelpDir = GetHelpDir(2, 3);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V2.3 component not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                // Enum.GetName gives the member name, e.g. VS2019, used as the log prefix.
                string strVSVersion = Enum.GetName(typeof(VSVersion), eVersion);

                string strHelpSrc = DalteRiaHelpDir;
                strFilePath = Path.Combine(strHelpDir, "HlpCtntMgr.exe");
                strArguments = "/operation install /catalogName VisualStudio15 /sourceUri \"{0}\\HelpContentSetup.msha\" /locale en-US /silent /wait 0";
                strArguments = String.Format(strArguments, strHelpSrc);

                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo(strVSVersion + ": Help installed.");
                }
                else
                {
                    Log.LogError(strVSVersion + ": Error installing help. Status = " + i.ToString());
                    status = false;
                }
            }
            return status;
        }
        // Uninstall MS Help for VS2017 and VS2019. Shoud be installed first, before calling InstallMSHelpV23
        private bool UninstallMSHelpV23(VSVersion eVersion, bool bQuiet)
        {
            bool status = true;
            string strHelpDir = GetHelpDir(2, 3);
            if (String.IsNullOrEmpty(strHelpDir))
            {
                Log.LogWarning("Help V2.3 component not installed.");
            }
            else
            {
                string strFilePath;
                string strArguments;
                string strVSVersion = Enum.GetName(typeof(VSVersion), eVersion);

                strFilePath = Path.Combine(strHelpDir, "HlpCtntMgr.exe");
                // Same naming scheme as the Help 2.2 uninstall, only with the VisualStudio15
                // catalog.
                strArguments = "/operation uninstall /catalogName VisualStudio15 /locale en-US /silent /wait 0 /vendor \"Elvirio\" /productName \"Rep++ {0} for NET\" /bookList \"Rep++ {0} for NET\"";
                strArguments = String.Format(strArguments, m_arrAssemblyVersion[0].ToString());
                int i = Execute(strFilePath, strArguments);
                if (i == 0)
                {
                    Log.LogInfo(strVSVersion + ": Help uninstalled.");
                }
                else if (i == 200)
                {
                    if (!bQuiet)
                    {
                        Log.LogWarning(strVSVersion + ": Help not installed.");
                    }
                }
                else
                {
                    Log.LogError(strVSVersion + ": Error uninstalling help. Status = " + i.ToString());
                    status = false;
                }
            }

            return status;
        }
        // Install the help of the SKU if not already installed
        public bool RegisterHelp(VSVersionList eVSVersionList)
        {
            VSVersionList eFilter;
            VSVersion eVersion;
            // Holds the version whose Help 2.3 install succeeded; it is read only after
            // bHelpRegister2012_2013 is set, so the -1 placeholder never reaches the log.
            VSVersion eHelpReg29 = (VSVersion)(-1);
            // Set once a VS2017 or VS2019 install succeeds, so the other of the pair is skipped; a
            // failed attempt leaves it false and the next one retries.
            bool bHelpRegister2012_2013 = false;
            bool status = true;

            // Flag intersection: only versions both requested by the caller and returned by
            // BuildInstallVSList are handled, e.g. asking for VS2015 and VS2019 when only VS2019
            // is in the list leaves VS2019.
            eFilter = SetupBase.BuildInstallVSList() & eVSVersionList;

            foreach (VSInfo vsInfo in m_vsInfo)
            {
                // A version matches only when every bit of its mask is in eFilter; the order of
                // m_vsInfo decides whether VS2017 or VS2019 performs the shared install.
                if ((eFilter & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                {
                    eVersion = vsInfo.m_eVersion;

                    switch (eVersion)
                    {
                        case VSVersion.VS2010:
                            // Run quietly and its result ignored, so an absent copy (exit 200)
                            // logs nothing and an install over an existing copy starts by removing
                            // it.
                            UninstallMSHelpV1(true);
                            // status can only fall to false; one failed version does not stop the
                            // loop from handling the rest.
                            if (!InstallMSHelpV1())
                                status = false;
                            break;
                        case VSVersion.VS2012:
                            UninstallMSHelpV2(true);
                            if (!InstallMSHelpV2())
                                status = false;
                            break;
                        case VSVersion.VS2013:
                            UninstallMSHelpV21(true);
                            if (!InstallMSHelpV21())
                                status = false;
                            break;
                        case VSVersion.VS2015:
                            UninstallMSHelpV22(true);
                            if (!InstallMSHelpV22())
                                status = false;
                            break;
                        case VSVersion.VS2017:
                        case VSVersion.VS2019:
                            if (!bHelpRegister2012_2013)
                            {
                                UninstallMSHelpV23(eVersion, true);
                                if (!InstallMSHelpV23(eVersion))
                                    status = false;
                                else
                                {
                                    bHelpRegister2012_2013 = true;
                                    eHelpReg29 = eVersion;
                                }
                            }
                            else
                            {
                                // Counted as success and logged at info level, since the shared
                                // content was already installed for eHelpReg29.
                                Log.LogInfo(Enum.GetName(typeof(VSVersion), eVersion)+": Help already installed with " + Enum.GetName(typeof(VSVersion), eHelpReg29));
                            }
                            break;
                        default:
                            // Any other matching version throws, abandoning the remaining versions
                            // and the status gathered so far.
                            throw new NotImplementedException();
                    }
                }
            }

            return status;
        }
        // Uninstall the help of the SKU
        public bool UnregisterHelp(VSVersionList eVSVersionList)
        {
            VSVersionList eFilter;
            VSVersion eVersion;
            VSVersion eHelpUnreg29 = (VSVersion)(-1);
            bool bHelpRegister2012_2013 = false;
            bool status = true;

            // Same filtering and m_vsInfo order as RegisterHelp.
            eFilter = SetupBase.BuildInstallVSList() & eVSVersionList;

            foreach (VSInfo vsInfo in m_vsInfo)
            {
                if ((eFilter & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                {
                    eVersion = vsInfo.m_eVersion;

                    switch (eVersion)
                    {
                        case VSVersion.VS2010:
                            // Uninstalls run non-quietly here, so exit 200 logs a "not installed"
                            // warning while still returning true.
                            if (!UninstallMSHelpV1(false))
                                status = false;
                            break;
                        case VSVersion.VS2012:
                            if (!UninstallMSHelpV2(false))
                                status = false;
                            break;
                        case VSVersion.VS2013:
                            if (!UninstallMSHelpV21(false))
                                status = false;
                            break;
                        case VSVersion.VS2015:
                            if (!UninstallMSHelpV22(false))
                                status = false;
                            break;
                        case VSVersion.VS2017:
                        case VSVersion.VS2019:
                            // Only the first successful Help 2.3 uninstall runs; a later VS2017 or
                            // VS2019 entry just logs which version already removed it, and a
                            // failed one leaves the flag false so the next entry tries again.
                            if (!bHelpRegister2012_2013)
                            {
                                if (!UninstallMSHelpV23(eVersion, false))
                                    status = false;
                                else
                                {
                                    bHelpRegister2012_2013 = true;
                                    eHelpUnreg29 = eVersion;
                                }
                            }
                            else
                            {
                                Log.LogInfo(Enum.GetName(typeof(VSVersion), eVersion) + ": Help already uninstalled with " + Enum.GetName(typeof(VSVersion), eHelpUnreg29));
                            }
                            break;
                        default:
                            // Other versions throw, as in RegisterHelp.
                            throw new NotImplementedException();
                    }
                }
            }

            return status;
        }
    }
}
