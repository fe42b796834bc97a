/*
 * Holds the log, the installation base folder and the assembly version array, and turns them into
 * folder paths, file suffixes and version strings for the setup steps built on it. Static helpers
 * map each VSVersion to its version number, install folder and data folders. BuildInstallVSList
 * probes every entry of m_vsInfo through GetVStudioBasePath to build the flag mask of installed
 * versions, which callers intersect with the versions they want. Execute runs an external tool
 * with redirected output and returns its exit code, and ExecuteDevEnv, ExecuteReg and
 * ExecuteVSIXCommand are built on it. A single Visual Studio setup helper is created lazily and
 * shared through a static field until ReleaseVSStudioSetupHelper clears it.
 */
using System;
using System.Diagnostics;
using System.IO;

using Microsoft.Win32;

namespace setup
{
    public abstract class SetupBase
    {
        protected string m_strBasePath;

        /// <summary>
        /// Only element 0 is read, as the major version behind the suffixes, package ids and
        /// assembly version strings.
        /// </summary>
        protected int[] m_arrAssemblyVersion;

        protected SetupBase(ILog log, string strBasePath, int[] arrAssemblyVersion)
        {
            Log = log;
            m_strBasePath = strBasePath;
            m_arrAssemblyVersion = arrAssemblyVersion;
        }

        public string BasePath
        {
            get { return m_strBasePath; }
        }

        public ILog Log
        {
            get;
            private set;
        }

        /// <summary>
        /// Both folders are fixed subpaths of the base folder, recomputed on each read; base C:\App
        /// gives C:\App\Wizards\VSInstallFiles\Source here and C:\App\Wizards\VSInstallFiles\Zip
        /// for ZipPath.
        /// </summary>
        public string SrcPath
        {
            get
            {
                string strDir;

                strDir = Path.Combine(m_strBasePath, "Wizards\\VSInstallFiles\\Source");
                return strDir;
            }
        }

        public string ZipPath
        {
            get
            {
                string strDir;

                strDir = Path.Combine(m_strBasePath, "Wizards\\VSInstallFiles\\Zip");
                return strDir;
            }
        }

        /// <summary>
        /// Major version 9 gives "V9" here and "V90" for DllSuffix2; major version 10 gives "V10"
        /// and "V100".
        /// </summary>
        public string DllSuffix1
        {
            get { return "V" + m_arrAssemblyVersion[0].ToString(); }
        }

        public string DllSuffix2
        {
            get { return "V" + m_arrAssemblyVersion[0].ToString() + "0"; }
        }

        /// <summary>
        /// Creates the helper on first access and returns the same object afterwards; after
        /// ReleaseVSStudioSetupHelper, the next access creates a fresh one.
        /// </summary>
        public static VSStudioSetupHelper VisualStudioSetupHelper
        {
            get
            {
                if (m_setupWrapper == null)
                {
                    m_setupWrapper = new VSStudioSetupHelper();
                }
                return m_setupWrapper;
            }
        }

        /// <summary>
        /// Declaration order matters: GetVStudioBasePath and GetInstanceIdArg compare values with
        /// &lt; and &gt;, so versions must stay in release order.
        /// </summary>
        public enum VSVersion
        {
            VS2010,
            VS2012,
            VS2013,
            VS2015,
            VS2017,
            VS2019,
        }

        /// <summary>
        /// One bit per version, so sets of versions combine with | and are tested with &amp;; None
        /// (0) means no version.
        /// </summary>
        [Flags]
        public enum VSVersionList
        {
            None = 0,
            VS2010 = 0x01,
            VS2012 = 0x02,
            VS2013 = 0x04,
            VS2015 = 0x08,
            VS2017 = 0x10,
            VS2019 = 0x20,
        }

        public enum NetFrameworkVersion
        {
            FW2_0,
            FW4_0,
        }

        [Flags]
        public enum NetFrameworkVersionList
        {
            FW2_0 = 0x01,
            FW4_0 = 0x02,
        }

        public enum ProcessorArchitecture
        {
            x86,
            x64,
        }

        public enum CharSetWidth
        {
            None,
            Ansi,
            Unicode
        }

        /// <summary>
        /// Links a VSVersion to its single bit in VSVersionList.
        /// </summary>
        public class VSInfo
        {
            public VSVersionList m_eVersionMask;
            public VSVersion m_eVersion;
        }

        public class NetFWInfo
        {
            public NetFrameworkVersionList m_eVersionMask;
            public NetFrameworkVersion m_eVersion;
        }

        /// <summary>
        /// Ordered oldest to newest; every loop over versions in this code walks this table, so a
        /// version left out of it is never probed, installed or removed.
        /// </summary>
        public static VSInfo[] m_vsInfo = new VSInfo[]
        {
            new VSInfo() { m_eVersionMask = VSVersionList.VS2010, m_eVersion = VSVersion.VS2010 },
            new VSInfo() { m_eVersionMask = VSVersionList.VS2012, m_eVersion = VSVersion.VS2012 },
            new VSInfo() { m_eVersionMask = VSVersionList.VS2013, m_eVersion = VSVersion.VS2013 },
            new VSInfo() { m_eVersionMask = VSVersionList.VS2015, m_eVersion = VSVersion.VS2015 },
            new VSInfo() { m_eVersionMask = VSVersionList.VS2017, m_eVersion = VSVersion.VS2017 },
            new VSInfo() { m_eVersionMask = VSVersionList.VS2019, m_eVersion = VSVersion.VS2019 },
        };

        public static NetFWInfo[] m_netFWInfo = new NetFWInfo[]
        {
            new NetFWInfo() { m_eVersionMask = NetFrameworkVersionList.FW2_0, m_eVersion = NetFrameworkVersion.FW2_0 },
            new NetFWInfo() { m_eVersionMask = NetFrameworkVersionList.FW4_0, m_eVersion = NetFrameworkVersion.FW4_0 },
        };
        /// <summary>
        /// Sets the bit of eVersion in eVersionSupported; for example, VS2013 turns 0x01 into 0x05,
        /// and a version missing from m_vsInfo leaves the mask unchanged.
        /// </summary>
        protected void AddVersionMask(ref SetupBase.VSVersionList eVersionSupported, SetupBase.VSVersion eVersion)
        {
            foreach (SetupBase.VSInfo vsInfo in m_vsInfo)
            {
                if (vsInfo.m_eVersion == eVersion)
                {
                    eVersionSupported |= vsInfo.m_eVersionMask;
                }
            }
        }

        /// <summary>
        /// The numbers skip 13, going from 12 for VS2013 to 14 for VS2015; any value outside the
        /// enum throws.
        /// </summary>
        public static int GetVStudioVerNumber(VSVersion eVersion)
        {
            switch (eVersion)
            {
                case VSVersion.VS2010:
                    return 10;
                case VSVersion.VS2012:
                    return 11;
                case VSVersion.VS2013:
                    return 12;
                case VSVersion.VS2015:
                    return 14;
                case VSVersion.VS2017:
                    return 15;
                case VSVersion.VS2019:
                    return 16;
                default:
                    throw new ArgumentException("Unknown VS Version", "eVersion");
            }
        }

        /// <summary>
        /// Example: VS2019 gives "16.0", used both in the registry key and in the data folder
        /// names.
        /// </summary>
        public static string GetBaseVStudioVerNumber(VSVersion eVersion)
        {
            string strVersion;

            strVersion = string.Format("{0}.0", GetVStudioVerNumber(eVersion));
            return strVersion;
        }

        /// <summary>
        /// Before VS2017 the install folder is the ProductDir registry value. A 32-bit process,
        /// where IntPtr.Size is 4, is already redirected to the 32-bit view, while a 64-bit process
        /// names Wow6432Node itself, so both read the same key. From VS2017 on, the folder comes
        /// from the setup helper's instance for that version. A missing registry key or value gives
        /// null and a missing instance gives "", and BuildInstallVSList treats both as not
        /// installed. A path that is found always ends in a backslash.
        /// </summary>
        public static string GetVStudioBasePath(VSVersion eVersion)
        {
            string strPath = "";

            if (eVersion < VSVersion.VS2017)
            {
                string strKey;
                string strFormat;
                string strVersion;

                if (IntPtr.Size == sizeof(int))
                    strFormat = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\VisualStudio\\{0}\\Setup\\VS";
                else
                    strFormat = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\VisualStudio\\{0}\\Setup\\VS";
                strVersion = GetBaseVStudioVerNumber(eVersion);
                strKey = string.Format(strFormat, strVersion);
                strPath = (string)Registry.GetValue(strKey, "ProductDir", null);
            }
            else
            {
                // Checking CompletedInstances first skips the lookup when the helper reports no
                // completed instances.
                if (VisualStudioSetupHelper.CompletedInstances.Count > 0)
                {
                    VSSetupInstance instance = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(eVersion);
                    if (instance != null)
                    {
                        strPath = instance.InstallationPath;
                    }
                }
            }
            if (!string.IsNullOrEmpty(strPath) && strPath[strPath.Length - 1] != '\\')
            {
                strPath += '\\';
            }
            return strPath;
        }

        /// <summary>
        /// Every listed version maps to FW4_0, so FW2_0 is reached in the methods below only when a
        /// caller passes it directly.
        /// </summary>
        public static NetFrameworkVersion GetFWVersion(VSVersion eVersion)
        {
            switch (eVersion)
            {
                case VSVersion.VS2010:
                case VSVersion.VS2012:
                case VSVersion.VS2013:
                case VSVersion.VS2015:
                case VSVersion.VS2017:
                case VSVersion.VS2019:
                    return NetFrameworkVersion.FW4_0;
                default:
                    throw new ArgumentException("Unknown Visual Studio Version", "eVersion");
            }
        }

        public static string GetFWVersionNumber(NetFrameworkVersion eFWVersion)
        {
            switch (eFWVersion)
            {
                case NetFrameworkVersion.FW2_0:
                    return "2.0";
                case NetFrameworkVersion.FW4_0:
                    return "4.0";
                default:
                    throw new ArgumentException("Unknown .Net Framework Version", "eVersion");
            }
        }

        /// <summary>
        /// Upper end of the framework range, paired with GetFWVersionNumber: FW2_0 spans "2.0" to
        /// "3.5" and FW4_0 spans "4.0" to "4.6".
        /// </summary>
        public static string GetFWEndVersionNumber(NetFrameworkVersion eFWVersion)
        {
            switch (eFWVersion)
            {
                case NetFrameworkVersion.FW2_0:
                    return "3.5";
                case NetFrameworkVersion.FW4_0:
                    return "4.6";
                default:
                    throw new ArgumentException("Unknown .Net Framework Version", "eVersion");
            }
        }

        public static string GetVStudioDataPath(VSVersion eVersion)
        {
            string strPath;
            string strVersion = GetBaseVStudioVerNumber(eVersion);

            // %ProgramData% is the common application data of Windows; Mono's is /usr/share.
            strPath = Environment.GetEnvironmentVariable("ProgramData") ?? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Example: VS2012 gives <ProgramData>\Microsoft\VisualStudio\11.0.
            strPath = Path.Combine(strPath, "Microsoft\\VisualStudio\\" + strVersion);
            return strPath;
        }

        /// <summary>
        /// Per-user counterpart of GetVStudioDataPath; VS2015 gives
        /// &lt;LocalApplicationData&gt;\Microsoft\VisualStudio\14.0.
        /// </summary>
        public static string GetVStudioLocalAppDataPath(VSVersion eVersion)
        {
            string strPath;
            string strVersion = GetBaseVStudioVerNumber(eVersion);

            strPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            strPath = Path.Combine(strPath, "Microsoft\\VisualStudio\\" + strVersion);
            return strPath;
        }

        public string GetDalteRiaAssemblyVersion(NetFrameworkVersion eFWVersion)
        {
            switch (eFWVersion)
            {
                case NetFrameworkVersion.FW2_0:
                    return m_arrAssemblyVersion[0].ToString() + ".2.0.0";
                case NetFrameworkVersion.FW4_0:
                    return m_arrAssemblyVersion[0].ToString() + ".3.0.0";
                default:
                    throw new ArgumentException("Unknown .Net Framework version", "eFWVersion");
            }
        }

        /// <summary>
        /// Example: base C:\App, FW4_0, "public" and debug give C:\App\bin\sdnet\v40\public\debug.
        /// An enum value other than the two known ones returns null instead of throwing.
        /// </summary>
        private string GetDalteRiaPath(NetFrameworkVersion eNetVersion, string strSubPath, bool bDebug)
        {
            string strPath = null;
            string strNetSubPath;

            switch (eNetVersion)
            {
                case NetFrameworkVersion.FW2_0:
                    strNetSubPath = "v20";
                    break;
                case NetFrameworkVersion.FW4_0:
                    strNetSubPath = "v40";
                    break;
                default:
                    strNetSubPath = null;
                    break;
            }
            if (strNetSubPath != null)
            {
                strPath = Path.Combine(m_strBasePath, "bin");
                strPath = Path.Combine(strPath, "sdnet");
                strPath = Path.Combine(strPath, strNetSubPath);
                strPath = Path.Combine(strPath, strSubPath);
                if (bDebug)
                {
                    strPath = Path.Combine(strPath, "debug");
                }
            }
            return strPath;
        }

        public string GetDalteRiaPublicPath(NetFrameworkVersion eNetVersion, bool bDebug)
        {
            return GetDalteRiaPath(eNetVersion, "public", bDebug);
        }

        public string GetDalteRiaPrivatePath(NetFrameworkVersion eNetVersion, bool bDebug)
        {
            return GetDalteRiaPath(eNetVersion, "private", bDebug);
        }

        /// <summary>
        /// ORs in a version's bit whenever GetVStudioBasePath finds a folder for it; VS2015 and
        /// VS2019 found give 0x08 | 0x20 = 0x28. Each call reads the registry and the setup helper
        /// again. A null log only suppresses the Found and Not found lines.
        /// </summary>
        public static VSVersionList BuildInstallVSList(ILog log)
        {
            VSVersionList eVersionMask = 0;
            string strPath;

            foreach (VSInfo vsInfo in m_vsInfo)
            {
                strPath = GetVStudioBasePath(vsInfo.m_eVersion);
                if (!string.IsNullOrEmpty(strPath))
                {
                    eVersionMask |= vsInfo.m_eVersionMask;
                    if (log != null)
                    {
                        log.LogInfo(vsInfo.m_eVersion.ToString() + ": Found");
                    }
                }
                else
                {
                    if (log != null)
                    {
                        log.LogInfo(vsInfo.m_eVersion.ToString() + ": Not found");
                    }
                }
            }
            return eVersionMask;
        }

        public static VSVersionList BuildInstallVSList()
        {
            return BuildInstallVSList(null);
        }

        /// <summary>
        /// Runs the tool without the shell so its output can be redirected, waits for it to exit,
        /// and returns its exit code. If the process cannot be started, the error is logged and -1
        /// is returned. Both outputs are written to the diagnostic log only after the tool has
        /// exited.
        /// </summary>
        protected int Execute(string strExe, string strArguments)
        {
            int nCode = -1;
            var processInfo = new ProcessStartInfo();

            processInfo.CreateNoWindow = false;
            processInfo.UseShellExecute = false;
            processInfo.FileName = strExe;
            processInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processInfo.Arguments = strArguments;
            processInfo.RedirectStandardOutput = true;
            processInfo.RedirectStandardError = true;
            try
            {
                Log.LogDiag(string.Format("Starting process {0} with argument {1}", strExe, strArguments));
                using (var process = Process.Start(processInfo))
                {
                    string strErrorMsg;
                    string strOutMsg;

                    // Standard error is drained on a separate task while standard output is read,
                    // so neither redirected pipe can fill and block the tool before it exits.
                    var errorTask = System.Threading.Tasks.Task.Factory.StartNew(() => process.StandardError.ReadToEnd());
                    strOutMsg = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    strErrorMsg = errorTask.Result;
                    // Trace of the Unix correction below: with error text "...\n1001\n" and exit
                    // status 233, TrimEnd drops the final newline, and the text after the last
                    // remaining newline, "1001\n", parses as 1001. Because 1001 & 0xFF is 233,
                    // 1001 is returned. Error text without a newline is parsed whole, and a last
                    // line that does not match the status leaves the status unchanged.
                    nCode = process.ExitCode;
                    // A Linux exit status keeps the low 8 bits of a code (VSIXInstaller's 1001 comes
                    // as 233): a tool's code that does not fit is then the last line it writes to
                    // its error output.
                    if (Environment.OSVersion.Platform == PlatformID.Unix
                        && int.TryParse(strErrorMsg.Substring(strErrorMsg.TrimEnd().LastIndexOf('\n') + 1), out int nWholeCode)
                        && (nWholeCode & 0xFF) == nCode)
                        nCode = nWholeCode;
                    Log.LogDiag("Process return the exit code " + nCode);
                    if (strErrorMsg.Trim() != "")
                    {
                        Log.LogDiag(strErrorMsg);
                    }
                    if (strOutMsg.Trim() != "")
                    {
                        Log.LogDiag(strOutMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogError(string.Format("Cannot launch process {0}: {1}", strExe, ex.Message));
                nCode = -1;
            }
            return nCode;
        }

        /// <summary>
        /// devenv.exe is taken from Common7\IDE under the version's install folder.
        /// </summary>
        protected int ExecuteDevEnv(VSVersion eVersion, string strArguments)
        {
            string strExe;

            strExe = GetVStudioBasePath(eVersion);
            strExe = Path.Combine(strExe, "Common7\\IDE\\devenv.exe");
            return Execute(strExe, strArguments);
        }

        /// <summary>
        /// Where a SysWOW64 folder exists, its reg.exe is used so the import goes through the
        /// 32-bit registry view; otherwise system32's copy is used. A non-zero code is logged as an
        /// error and still returned.
        /// </summary>
        protected virtual int ExecuteReg(string strRegistryFile)
        {
            int nCode;
            string strWinDir = Environment.GetEnvironmentVariable("WinDir");
            string strReg = Path.Combine(strWinDir, "SysWOW64");
            if (Directory.Exists(strReg))
            {
                strReg = Path.Combine(strReg, "reg.exe");
            }
            else
            {
                strReg = Path.Combine(strWinDir, "system32\\reg.exe");
            }
            nCode = Execute(strReg, "IMPORT \"" + strRegistryFile + "\"");
            if (nCode != 0)
            {
                Log.LogError("Unable to execute the register command for file '" + strRegistryFile + "'");
            }
            return nCode;
        }

        /// <summary>
        /// VSIXInstaller.exe lives in the same Common7\IDE folder; its exit code comes back
        /// unchanged, and callers give meaning to codes such as 1001 and 2003.
        /// </summary>
        protected int ExecuteVSIXCommand(VSVersion eVersion, string strArg)
        {
            int nCode;
            string strInstaller = Path.Combine(GetVStudioBasePath(eVersion), "Common7\\IDE\\VSIXInstaller.exe");
            nCode = Execute(strInstaller, strArg);
            return nCode;
        }

        /// <summary>
        /// Dropping the shared reference makes the next VisualStudioSetupHelper access create a new
        /// helper.
        /// </summary>
        public static void ReleaseVSStudioSetupHelper()
        {
            if (m_setupWrapper != null)
            {
                m_setupWrapper = null;
            }
        }

        /// <summary>
        /// Static, so every setup object shares one helper.
        /// </summary>
        private static VSStudioSetupHelper m_setupWrapper = null;
    }
}
