/*
 * Decides whether files came from another security zone and refuses to copy or accept them if so.
 * GetZoneIdentifier reads a file's zone mark through the Windows persistent zone identifier COM
 * object. IsBlockedFile reduces that zone to blocked or unblocked, and SafeCopy and
 * IsValidUnblockDir act on the result. CheckInstall walks the whole base path recursively,
 * counting blocked files and logging through Log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace setup {
    public partial class SetupZoneIdentifier : SetupBase{
        // Summary:
        //     Defines the security zone where the file comes from.
        public enum URLZoneIdentifier {
            // Summary:
            //     Unknow zone identifier.
            Unknow = -1,
            //
            // Summary:
            //     Local Computer zone.
            LocalMachine = 0,
            //
            // Summary:
            //     Local Intranet zone.
            Intranet = 1,
            //
            // Summary:
            //     Trusted Sites zone.
            Trusted = 2,
            //
            // Summary:
            //     Internet zone.
            Internet = 3,
            //
            // Summary:
            //     Restricted Sites zone.
            Untrusted = 4,
        }

        // Summary:
        //     Status of a file with zone information.
        public enum ZoneIdentifierFileStatus {
            // Summary:
            //     File not found.
            FileNotFound,
            //
            // Summary:
            //     Was downloaded from a blocked zone.
            BlockedFile,
            //
            // Summary:
            //     Doesn't have zone identifier information, downloaded from a trusted zone or
            //     was manually unblocked.
            UnblockedFile,
        }

        /// <summary>
        /// COM view of the zone identifier object; GetId returns the stored zone number, which the
        /// code casts straight to URLZoneIdentifier.
        /// </summary>
        [Guid("cd45f185-1b21-48e2-967b-ead743a8914e"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface IZoneIdentifier
        {
            int GetId();
            void SetId(int iId);
            void Remove();
        }

        public SetupZoneIdentifier(ILog log, string strBasePath, int[] arrAssemblyVersion):base(log, strBasePath, arrAssemblyVersion) { }

        /// <summary>
        /// Returns false only when the file does not exist, leaving the zone as Unknow; otherwise
        /// it returns true with the zone read from the file.
        /// </summary>
        public static bool GetZoneIdentifier(string strFileName, out URLZoneIdentifier eURLZoneIdentifer){
            eURLZoneIdentifer = URLZoneIdentifier.Unknow;

            if (File.Exists(strFileName)){
                PersistentZoneIdentifier zoneIdentifier = new PersistentZoneIdentifier();
                IPersistFile pf = (IPersistFile)zoneIdentifier;
                try {
                    // A FileNotFoundException here, after File.Exists has succeeded, is treated as
                    // the file carrying no zone data.
                    pf.Load(strFileName, 0);
                    IZoneIdentifier iz = (IZoneIdentifier)zoneIdentifier;
                    // Any id still casts, even one outside -1..4: for example 5 becomes an unnamed
                    // enum value, which IsBlockedFile then reports as BlockedFile.
                    eURLZoneIdentifer = (URLZoneIdentifier) iz.GetId();
                }
                catch (FileNotFoundException ) {
                    // if there is no zone information it means the file was not downloaded from another zone
                    eURLZoneIdentifer = URLZoneIdentifier.LocalMachine;
                }
                    
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only LocalMachine counts as unblocked; Intranet, Trusted and any other zone value map to
        /// BlockedFile, and a missing file maps to FileNotFound.
        /// </summary>
        public static ZoneIdentifierFileStatus IsBlockedFile(String strFileName){
            ZoneIdentifierFileStatus eZoneIdentifierFileStatus = ZoneIdentifierFileStatus.FileNotFound;
            URLZoneIdentifier eUrlZoneIdentifer;

            if (SetupZoneIdentifier.GetZoneIdentifier(strFileName, out eUrlZoneIdentifer)) {
                if (eUrlZoneIdentifer == URLZoneIdentifier.LocalMachine) {
                    eZoneIdentifierFileStatus = ZoneIdentifierFileStatus.UnblockedFile;
                }
                else {
                    eZoneIdentifierFileStatus = ZoneIdentifierFileStatus.BlockedFile;
                }
            }
            return eZoneIdentifierFileStatus;
        }

        /// <summary>
        /// Copies only when the source is unblocked, overwriting any existing destination;
        /// otherwise it logs an error when log is non-null and returns false. Exceptions from
        /// File.Copy are not caught and reach the caller.
        /// </summary>
        public static bool SafeCopy(String strSrcPath, String strDestPath, ILog log){
            ZoneIdentifierFileStatus eZoneIdentifierFileStatus = IsBlockedFile(strSrcPath);
            bool fCopied = false;

            switch (eZoneIdentifierFileStatus ) {
                case ZoneIdentifierFileStatus.FileNotFound:
                    if (log != null) {
                        log.LogError(String.Format("File '{0}' not found. Check your installation.", strSrcPath));
                    }
                    break;
                case ZoneIdentifierFileStatus.BlockedFile:
                    if (log != null) {
                        log.LogError(String.Format("File '{0}' is blocked by Windows. It must be unblocked before proceeding.", strSrcPath));
                    }
                    break;
                case ZoneIdentifierFileStatus.UnblockedFile:
                    File.Copy(strSrcPath, strDestPath, true);
                    fCopied = true;
                    break;
            }
            return fCopied;
        }

        /// <summary>
        /// Instance form that logs through this object's Log.
        /// </summary>
        public bool SafeCopy(String strSrcPath, String strDestPath) {
            return SafeCopy(strSrcPath, strDestPath, Log);
        }
        /// <summary>
        /// Recursively checks every file in strDir and its subdirectories, adding one to
        /// iBlockedFile per blocked file. The counter is shared across the recursion by ref, so
        /// callers must start it at zero. Returns false if the directory or any subdirectory is
        /// missing, or if a listed file is gone when checked; blocked files alone leave it true.
        /// </summary>
        public bool IsValidUnblockDir(String strDir, ref int iBlockedFile){
            bool fValidDir = false;
            ZoneIdentifierFileStatus eZoneIdentifierFileStatus;
            IEnumerable<string> files;
            if (Directory.Exists(strDir)) {
                fValidDir = true;
                files = Directory.EnumerateFiles(strDir);
                foreach (string strFile in files) {
                    Log.LogDiag(String.Format("Checking if file is blocked: '{0}'", strFile));
                    eZoneIdentifierFileStatus = IsBlockedFile(strFile);
                    switch (eZoneIdentifierFileStatus) {
                    case SetupZoneIdentifier.ZoneIdentifierFileStatus.BlockedFile:
                        Log.LogError(String.Format("File '{0}' is blocked.", strFile));
                        iBlockedFile++;
                        break;
                    // Reached when a file listed by EnumerateFiles no longer exists by the time it
                    // is checked.
                    case SetupZoneIdentifier.ZoneIdentifierFileStatus.FileNotFound:
                        fValidDir = false;
                        break;
                    }
                }

                // Subdirectories are checked after the files, and the loop continues after a
                // failure, so every blocked file is still counted and logged.
                files = Directory.EnumerateDirectories(strDir);
                foreach(string strSubDir in files) {
                    if (!IsValidUnblockDir(strSubDir, ref iBlockedFile)){
                        fValidDir = false;
                    }
                }
            }
            else {
                Log.LogError(String.Format("Directory '{0}' not found.", strDir));
                fValidDir = false;
            }

            return fValidDir;
        }
        
        /// <summary>
        /// Valid only if the tree was complete and no file was blocked; for example, a complete
        /// tree with 2 blocked files logs "2 blocked file(s) found." and returns false.
        /// </summary>
        public bool CheckInstall(){
            int iBlockedFile=0;

            Log.LogInfo("Checking installation...");
            bool bValid = IsValidUnblockDir(m_strBasePath, ref iBlockedFile);
            Log.LogInfo(String.Format("{0} blocked file(s) found.", iBlockedFile));

            return bValid && iBlockedFile == 0;
        }
    }

}
