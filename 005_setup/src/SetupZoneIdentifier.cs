using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace setup
{
    /// <summary>
    /// Provides methods to copy files downloaded from the internet. These methods will check if a file is blocked by Windows,
    /// or the directories will not be copied.
    /// </summary>
    public partial class SetupZoneIdentifier : SetupBase
    {
        /// <summary>
        /// Constructors
        /// </summary>
        /// <param name="strBasePath"></param>
        /// <param name="arrAssemblyVersion"></param>
        public SetupZoneIdentifier(ILog log, String strBasePath, Int32[] arrAssemblyVersion) : base(log, strBasePath, arrAssemblyVersion)
        {

        }

        /// <summary>
        /// COM view onto a file's zone data. The GUID must match the system IZoneIdentifier
        /// interface, and the methods must stay in this order because IUnknown-based interop maps
        /// them by declaration order.
        /// </summary>
        [ComImport]
        [Guid("cd45f185-1b21-48e2-967b-ead743a8914e")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface IZoneIdentifier
        {
            int GetId();
            void SetId(int iId);
            void Remove();

        }

        /// <summary>
        /// Values are cast straight from IZoneIdentifier.GetId(), so these numbers must not change.
        /// </summary>
        public enum URLZoneIdentifier
        {
            /// <summary>
            /// Left in place only when the file does not exist.
            /// </summary>
            Unknow = -1,
            LocalMachine = 0,
            Intranet = 1,
            Trusted = 2,
            Internet = 3,
            Untrusted = 4
        }

        public enum ZoneIdentifierFileStatus
        {
            FileNotFound = 0,
            BlockedFile = 1,
            UnblockedFile = 2
        }

        /// <summary>
        /// Check the zone identifier of a given file
        /// </summary>
        /// <param name="strFileName">Full path to a file</param>
        /// <param name="eURLZoneIdentifier">Returned value of the file zone identifier</param>
        /// <returns>True if method succeed</returns>
        public static Boolean GetZoneIdentifier(String strFileName, out URLZoneIdentifier eURLZoneIdentifer)
        {
            // Assigned before the existence test so the out parameter is set on every path.
            eURLZoneIdentifer = URLZoneIdentifier.Unknow;
            if (File.Exists(strFileName))
            {
                PersistentZoneIdentifier objPersistentZoneIdentifier = new PersistentZoneIdentifier();
                System.Runtime.InteropServices.ComTypes.IPersistFile persistFile = objPersistentZoneIdentifier as IPersistFile;
                try
                {
                    // The zone data is read by loading the file through IPersistFile and then
                    // querying the same COM object as IZoneIdentifier.
                    persistFile.Load(strFileName, 0);
                    IZoneIdentifier zoneIdentifier = (IZoneIdentifier)objPersistentZoneIdentifier;
                    eURLZoneIdentifer = (URLZoneIdentifier)zoneIdentifier.GetId();
                }
                catch (FileNotFoundException)
                {
                    // A file with no zone information makes Load throw FileNotFoundException, and
                    // such a file is treated as local. Other exceptions propagate to the caller.
                    eURLZoneIdentifer = URLZoneIdentifier.LocalMachine;
                }
                // True whenever the file exists, even if it carries no zone data.
                return true;
            }
            return false;
        }

        /// <summary>
        /// returns the block status of a file.
        /// </summary>
        /// <param name="strFileName">Full path to a file</param>
        /// <returns>ZoneIdentifierFileStatus indicates if a file is blocked, not or not found</returns>
        public static ZoneIdentifierFileStatus IsBlockedFile(String strFileName)
        {
            URLZoneIdentifier eURLZoneIdentifier;
            ZoneIdentifierFileStatus eStatus = ZoneIdentifierFileStatus.FileNotFound;

            if (GetZoneIdentifier(strFileName, out eURLZoneIdentifier))
            {
                // Any zone other than LocalMachine counts as blocked, including Intranet and
                // Trusted.
                eStatus = (eURLZoneIdentifier == URLZoneIdentifier.LocalMachine ? ZoneIdentifierFileStatus.UnblockedFile : ZoneIdentifierFileStatus.BlockedFile);
            }
            return eStatus;
        }

        /// <summary>
        /// Copy the content of a file to another location, only if the source is not blocked,
        /// else log an error in the given log object.
        /// </summary>
        /// <param name="strSrcPath">Full path to the source file</param>
        /// <param name="strDestPath">Full path to the destination</param>
        /// <param name="log">Log object where errors are sent</param>
        /// <returns>False in case of failure</returns>
        public static Boolean SafeCopy(String strSrcPath, String strDestPath, ILog log)
        {
            ZoneIdentifierFileStatus eStatus;
            Boolean bReturn = false;

            eStatus = IsBlockedFile(strSrcPath);

            switch (eStatus)
            {
                case ZoneIdentifierFileStatus.FileNotFound:
                    // log is optional. With null, a failure is reported only through the false
                    // return.
                    if (log != null)
                        log.LogError(String.Format("File '{0}' not found. Check your installation.", strSrcPath));
                    break;
                case ZoneIdentifierFileStatus.BlockedFile:
                    if (log != null)
                        log.LogError(String.Format("File '{0}' is blocked by Windows. It must be unblocked before proceeding.", strSrcPath));
                    break;
                case ZoneIdentifierFileStatus.UnblockedFile:
                    // Overwrites an existing destination. Exceptions from the copy are not caught
                    // here.
                    File.Copy(strSrcPath, strDestPath,true);
                    bReturn = true;
                    break;
            }
            return bReturn;
        }

        /// <summary>
        /// Copy the content of a file to another location, only if the source is not blocked,
        /// else log an error in the current SetupZoneIdentifier using its log object.
        /// </summary>
        /// <param name="strSrcPath">Full path to the source file</param>
        /// <param name="strDestPath">Full path to the destination</param>
        /// <returns>False in case of failure</returns>
        public Boolean SafeCopy(String strSrcPath, String strDestPath)
        {
            return SafeCopy(strSrcPath, strDestPath, Log);
        }

        /// <summary>
        /// Recursively checks every file under strDir. Returns false when strDir or a subdirectory
        /// is missing, or when a listed file is gone by the time it is checked. Blocked files are
        /// logged and counted in iBlockedFile but do not change the returned value. The count
        /// accumulates across the whole tree, so the caller starts it at zero.
        /// </summary>
        public bool IsValidUnblockDir(string strDir, ref int iBlockedFile)
        {
            IEnumerable<string> enFiles;
            bool bValid = false;

            if (Directory.Exists(strDir))
            {
                bValid = true;

                // check file in current directory
                enFiles = Directory.EnumerateFiles(strDir);
                foreach (String strFilePath in enFiles)
                {
                    Log.LogDiag(String.Format("Checking if file is blocked: '{0}'", strFilePath));

                    ZoneIdentifierFileStatus eStatus = IsBlockedFile(strFilePath);
                    switch (eStatus)
                    {
                        case ZoneIdentifierFileStatus.BlockedFile:
                            Log.LogError(String.Format("File '{0}' is blocked.", strFilePath));
                            iBlockedFile++;
                            break;
                        case ZoneIdentifierFileStatus.FileNotFound:
                            bValid = false;
                            break;
                    }
                }

                // check sub directories
                enFiles = Directory.EnumerateDirectories(strDir);

                // Every subdirectory is visited even after a failure, so the blocked count covers
                // the full tree.
                foreach (String strSubDir in enFiles)
                {
                    if (!IsValidUnblockDir(strSubDir, ref iBlockedFile))
                        bValid = false;
                }

            }
            else
            {
                Log.LogError(String.Format("Directory '{0}' not found.", strDir));
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Check if files in the install directory are blocked by windows.
        /// </summary>
        /// <returns>False if at least on file is missing, or blocked</returns>
        public bool CheckInstall()
        {
            // Shared counter that the recursive walk increments.
            int iBlockedFile = 0;

            Log.LogInfo("Checking installation...");
            bool bValid =  IsValidUnblockDir(m_strBasePath, ref iBlockedFile);

            Log.LogInfo(String.Format("{0} blocked file(s) found.",iBlockedFile));
            return bValid && iBlockedFile == 0;
        }


    }
}
