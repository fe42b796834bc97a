/*
 * Installs and uninstalls Visual Studio add-ins described by the AddInInfo section of a setup
 * file. ParseAddInXmlDoc turns that section into AddInInfo records. InstallAddIns and
 * UninstallAddIns then pair each record with every Visual Studio version that the record lists and
 * that BuildInstallVSList finds on the machine. VS2015 and later go through VSIXInstaller.exe with
 * a package id built from the major assembly version. Older versions get a text add-in file copied
 * into, or deleted from, their machine-wide Addins folder. Results go to the Log inherited from
 * SetupBase, and a failed step sets the result to false without stopping the loops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;

namespace setup
{
    public class SetupAddIn : SetupBase
    {
        /// <summary>
        /// Everything goes to SetupBase; arrAssemblyVersion[0] is later read as the major version
        /// by DllSuffix1, DllSuffix2 and GetPackageId, so the array needs at least one element.
        /// </summary>
        public SetupAddIn(ILog log, string strBasePath, int[] arrAssemblyVersion)
            : base(log, strBasePath, arrAssemblyVersion)
        {
        }

        /// <summary>
        /// One add-in read from the AddInInfo section: a file name that may hold the $ver$ tag, the
        /// Visual Studio versions it targets as a flag mask, and whether it is only ever removed.
        /// </summary>
        public class AddInInfo
        {
            public string m_strName;
            /// <summary>
            /// A version is used only when its single bit is set both here and in the mask of
            /// installed and requested versions.
            /// </summary>
            public VSVersionList m_eSupportedVersion;
            /// <summary>
            /// When true, InstallAddIns skips the entry, but UninstallAddIns still processes it.
            /// </summary>
            public bool m_bUninstallOnly;

            public AddInInfo(string strName, VSVersionList eSupportedVersion, bool bUninstallOnly)
            {
                m_strName = strName;
                m_eSupportedVersion = eSupportedVersion;
                m_bUninstallOnly = bUninstallOnly;
            }
        }

        /// <summary>
        /// Reads each element child of the section as one add-in, skipping comment, text and
        /// whitespace nodes. FileName, SupportedVersion and UninstallOnly are parsed in that order
        /// through short-circuit &amp;&amp;, so strErrorMsg holds the message of the first one that
        /// failed. One bad element logs that message behind strErrorPrefix and makes the whole
        /// section return null, discarding entries already read. A section with no elements yields
        /// an empty array, not null.
        /// </summary>
        public AddInInfo[] ParseAddInXmlDoc(XmlNode nodeAddInInfo, string strErrorPrefix)
        {
            AddInInfo[] rgAddInInfo = null;
            List<AddInInfo> listAddInInfo;

            listAddInInfo = new List<AddInInfo>();
            foreach (XmlNode childNode in nodeAddInInfo.ChildNodes)
            {
                if (childNode.NodeType == XmlNodeType.Element)
                {
                    XmlElement element;
                    string strFileName;
                    VSVersionList eSupportedVersion;
                    bool bUninstallOnly;
                    string strErrorMsg;

                    element = (XmlElement)childNode;
                    if (Utility.ParseXmlString(element, "FileName", false, out strFileName, out strErrorMsg) &&
                        Utility.ParseXmlEnum<VSVersionList>(element, "SupportedVersion", out eSupportedVersion, out strErrorMsg) &&
                        Utility.ParseXmlBool(element, "UninstallOnly", out bUninstallOnly, out strErrorMsg))
                    {
                        listAddInInfo.Add(new AddInInfo(strFileName, eSupportedVersion, bUninstallOnly));
                    }
                    else
                    {
                        // Nulling the list is how the failure reaches the caller, and the break
                        // stops reading the remaining elements.
                        Log.LogError(strErrorPrefix + strErrorMsg);
                        listAddInInfo = null;
                        break;
                    }
                }
            }
            rgAddInInfo = (listAddInInfo == null) ? null : listAddInInfo.ToArray();
            return rgAddInInfo;
        }

        /// <summary>
        /// Example: VS2013 gives &lt;ProgramData&gt;\Microsoft\VisualStudio\12.0\Addins, built on
        /// GetVStudioDataPath.
        /// </summary>
        private string GetAddInPath(VSVersion eVersion)
        {
            string strAddInDir;

            strAddInDir = Path.Combine(GetVStudioDataPath(eVersion), "Addins");
            return strAddInDir;
        }

        /// <summary>
        /// Copies an add-in description file and fills its tags. $vspath$ becomes the Visual Studio
        /// install folder, and the two suffix tags become DllSuffix2 and DllSuffix1; for major
        /// version 9 these are "V90" and "V9". A read or write error is logged and turned into
        /// false, so no exception leaves this method.
        /// </summary>
        private bool InstallAddInFile(string strSrcFile, string strDstFile, string strDevEnv)
        {
            bool bSuccess;

            try
            {
                string strFileContent;

                strFileContent = File.ReadAllText(strSrcFile);
                strFileContent = strFileContent.Replace("$vspath$", strDevEnv).Replace("$dllsuffix2$", DllSuffix2).Replace("$dllsuffix1$", DllSuffix1);
                // Encoding.Unicode writes UTF-16 little-endian with a byte order mark, whatever
                // the encoding of the source file.
                File.WriteAllText(strDstFile, strFileContent, System.Text.Encoding.Unicode);
                bSuccess = true;
            }
            catch (Exception ex)
            {
                Log.LogError("Unable to copy the add-in file into '" + strDstFile + "' - " + ex.Message);
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Example: "Tools$ver$.vsix" with suffix "V90" becomes "ToolsV90.vsix", and with "" it
        /// becomes "Tools.vsix"; a name without the tag comes back unchanged.
        /// </summary>
        private string ReplaceAddInTag(string strName, string strSuffix)
        {
            string strUpdateName = strName.Replace("$ver$", strSuffix);
            
            return strUpdateName;
        }

        /// <summary>
        /// Builds the VSIX package id from a fixed prefix plus a value chosen by the major assembly
        /// version, so VS2015, VS2017 and VS2019 share one id. Older Visual Studio versions throw
        /// ArgumentException, and a major version other than 8 or 9 throws NotImplementedException.
        /// Both exceptions pass through ExecuteVSIXUninstall to InstallAddIns and UninstallAddIns,
        /// which call it inside try blocks.
        /// </summary>
        private string GetPackageId(VSVersion eVersion)
        {
            string strPackageId = "DalteRia.AddInVSIX.Elvirio.";

            switch (m_arrAssemblyVersion[0])
            {
                case 8:
                    switch (eVersion)
                    {
                        case VSVersion.VS2015:
                        case VSVersion.VS2017:
                        case VSVersion.VS2019:
                            strPackageId += "61328292-d09f-41fb-b626-48883c57a118";
                            break;
                        default:
                            throw new ArgumentException("Bad Visual Studio version", "eVersion");
                    }
                    break;
                case 9:
                    switch (eVersion)
                    {
                        case VSVersion.VS2015:
                        case VSVersion.VS2017:
                        case VSVersion.VS2019:
                            strPackageId += "6e2163fa-705f-44a0-96e0-780b972b0719";
                            break;
                        default:
                            throw new ArgumentException("Bad Visual Studio version", "eVersion");
                    }
                    break;
                default:
                    throw new NotImplementedException("The Package id for Rep++ Version " + m_arrAssemblyVersion[0].ToString() + " not implemented");
            }
            return strPackageId;
        }

        /// <summary>
        /// Relies on the VSVersion declaration order: &gt; VS2015 means VS2017 or VS2019, whose
        /// installer call is aimed at the instance the setup helper reports for that version.
        /// VS2015, or a version whose instance is not found, yields an empty string, and the
        /// installer then runs without the switch.
        /// </summary>
        private string GetInstanceIdArg(VSVersion eVersion)
        {
            string strArg = "";

            if (eVersion > VSVersion.VS2015)
            {
                VSSetupInstance instance;

                instance = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(eVersion);
                if (instance != null)
                {
                    strArg = "/instanceIds:" + instance.InstanceId;
                }
            }
            return strArg;
        }

        /// <summary>
        /// Removes the add-in package from one version. For VS2015 the argument becomes "
        /// /uninstall:&lt;package id&gt; /admin /quiet", with a leading space because the instance
        /// argument is empty. Exit code 2003 is handled as the package not being registered and
        /// counted as success, so a repeated removal does not fail. Any other non-zero code is
        /// always logged as a warning and returns false. bSilent hides only the not-registered
        /// warning and the success message.
        /// </summary>
        private bool ExecuteVSIXUninstall(VSVersion eVersion, bool bSilent)
        {
            int nCode;
            string strArg = "";
            string strPackageId;

                strPackageId = GetPackageId(eVersion);
                strArg = string.Format("{0} /uninstall:{1} /admin /quiet", GetInstanceIdArg(eVersion), strPackageId);
                nCode = ExecuteVSIXCommand(eVersion, strArg);
            if (nCode != 0)
            {
                if (nCode == 2003)
                {
                    if (!bSilent)
                    {
                        Log.LogWarning(string.Format("{0}: The add-in was not registred", eVersion.ToString()));
                    }
                    nCode = 0;
                }
                else
                {
                    Log.LogWarning(string.Format("{0}: Unable to uninstall the add-in package . Status = {1}", eVersion.ToString(), nCode.ToString()));
                }
            }
            else
            {
                if (!bSilent)
                {
                    Log.LogInfo(string.Format("{0}: The add-in has been unregistred", eVersion.ToString()));
                }
            }
            return nCode == 0;
        }

        /// <summary>
        /// Installs a .vsix into one version. Exit code 1001 is handled as an already installed
        /// package: the package is uninstalled silently, then the install is retried after pauses
        /// of 2, 4, 8 and 16 seconds. That gives at most four more attempts and about 30 seconds of
        /// waiting. If the silent uninstall fails, nCode keeps 1001 and is reported as an error.
        /// </summary>
        private bool ExecuteVSIXInstall(string strVSIXFileName, VSVersion eVersion)
        {
            int nCode;
            string strArg = "";

            // The file name is quoted so a path containing spaces stays a single argument.
            strArg = string.Format("{0} /admin /quiet \"{1}\"", GetInstanceIdArg(eVersion), strVSIXFileName);
            nCode = ExecuteVSIXCommand(eVersion, strArg);
            if (nCode == 1001)
            {
                // Already installed - try again after removal
                if (ExecuteVSIXUninstall(eVersion, true))
                {
                    // nRetry doubles after each attempt, 2000, 4000, 8000, 16000; the loop ends on
                    // success or once nRetry reaches 32000 after the 16-second pause.
                    int nRetry = 2000;

                    do
                    {
                        Thread.Sleep(nRetry);
                        nCode = ExecuteVSIXCommand(eVersion, strArg);
                        Log.LogDiag("Second installation attempt returns: " + nCode.ToString());
                        nRetry *= 2;
                    } while (nCode != 0 && nRetry <= 16000);
                }
            }
            if (nCode != 0)
            {
                Log.LogError("Unable to register the add-in package for " + eVersion.ToString() + ". Status = " + nCode.ToString());
            }
            return nCode == 0;
        }

        /// <summary>
        /// Installs each entry that is not uninstall-only into every version set both in its
        /// SupportedVersion mask and in eSupVersion. Example: SupportedVersion VS2017|VS2019
        /// (0x30), with only VS2019 (0x20) found and requested, runs just the VS2019 pass. A
        /// failure for one entry or version sets the result to false while later add-ins and
        /// versions are still attempted. bDebug only changes where VSIX packages are taken from.
        /// </summary>
        public bool InstallAddIns(AddInInfo[] addInInfos, bool bDebug, VSVersionList eVSVersionList)
        {
            bool bSuccess = true;
            string strSrcPath;
            // BuildInstallVSList probes every version again on each call; masking with
            // eVSVersionList keeps only the versions that are both installed and requested.
            VSVersionList eSupVersion = BuildInstallVSList() & eVSVersionList;

            // The method goes on after this message; with an empty mask no version passes the test
            // below, so nothing is installed and the result stays true.
            if (eSupVersion == 0)
            {
                Log.LogInfo("Visual Studio not found. Unable to install.");
            }
            strSrcPath = this.ZipPath;

            string strFullSrcPath;
            string strFileName;
            string strUpdateName;

            foreach (AddInInfo addInInfo in addInInfos)
            {
                if (!addInInfo.m_bUninstallOnly)
                {
                    foreach (SetupBase.VSInfo vsInfo in SetupBase.m_vsInfo)
                    {
                        // Both tests compare against the version's single bit, so that bit must be
                        // set in the entry's mask and in eSupVersion.
                        if ((addInInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask && (eSupVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                        {
                            switch (vsInfo.m_eVersion)
                            {
                                case VSVersion.VS2015:
                                case VSVersion.VS2017:
                                case VSVersion.VS2019:
                                    // VSIX packages are read from ZipPath, or its Debug subfolder,
                                    // under the name with $ver$ set to DllSuffix2; a missing
                                    // package counts as an error, not a skip.
                                    strUpdateName = ReplaceAddInTag(addInInfo.m_strName, DllSuffix2);
                                    strFileName = strUpdateName;
                                    strFullSrcPath = strSrcPath;
                                    if (bDebug)
                                    {
                                        strFullSrcPath = Path.Combine(strFullSrcPath, "Debug");
                                    }
                                    strFullSrcPath = Path.Combine(strFullSrcPath, strUpdateName);
                                    if (File.Exists(strFullSrcPath))
                                    {
                                        try
                                        {
                                            if (ExecuteVSIXInstall(strFullSrcPath, vsInfo.m_eVersion))
                                            {
                                                Log.LogDiag(string.Format("Add-in VSIX package '{0}' has been installed in {1}.", strFullSrcPath, vsInfo.m_eVersion.ToString()));
                                                Log.LogInfo(string.Format("{1}: Add-in VSIX package '{0}' has been installed.", strUpdateName, vsInfo.m_eVersion.ToString()));
                                            }
                                            else
                                            {
                                                bSuccess = false;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.LogError(string.Format("Unable to install add-in VSIX package {0} - {1}.", strFileName, ex.Message));
                                            bSuccess = false;
                                        }
                                    }
                                    else
                                    {
                                        Log.LogError(string.Format("Unable to find the add-in VSIX package {0}", strFullSrcPath));
                                        bSuccess = false;
                                    }
                                    break;
                                // Older versions read the source file from ZipPath under the name
                                // with $ver$ removed, and write the copy under the name with
                                // DllSuffix2. Example at major version 9 for VS2010:
                                // "Tools$ver$.AddIn" reads "Tools.AddIn" and writes
                                // <ProgramData>\Microsoft\VisualStudio\10.0\Addins\ToolsV90.AddIn.
                                default:
                                    string strAddInPath;
                                    string strFullDstPath;
                                    string strDevEnvExe; // Path of the Visual Studio setup

                                    strUpdateName = ReplaceAddInTag(addInInfo.m_strName, "");
                                    strFileName = ReplaceAddInTag(addInInfo.m_strName, DllSuffix2);
                                    SetupBase.GetFWVersion(vsInfo.m_eVersion);
                                    strFullSrcPath = Path.Combine(strSrcPath, strUpdateName);
                                    strAddInPath = GetAddInPath(vsInfo.m_eVersion);
                                    strFullDstPath = Path.Combine(strAddInPath, strFileName);
                                    try
                                    {
                                        // CreateDirectory does nothing when the folder already
                                        // exists, so a first install still gets its Addins folder.
                                        Directory.CreateDirectory(strAddInPath);
                                        // This install folder comes back with a trailing backslash
                                        // and is what replaces $vspath$ in the copied file.
                                        strDevEnvExe = SetupBase.GetVStudioBasePath(vsInfo.m_eVersion);
                                        if (InstallAddInFile(strFullSrcPath, strFullDstPath, strDevEnvExe))
                                        {
                                            Log.LogDiag(string.Format("Add-in file '{0}' has been installed in subdirectory {1}.", strFileName, strAddInPath));
                                            Log.LogInfo(string.Format("{1}: Add-in file '{0}' has been installed.", strFileName, vsInfo.m_eVersion.ToString()));
                                        }
                                        else
                                        {
                                            bSuccess = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                        Log.LogError(string.Format("Unable to install add-in file {0} in directory {1} - {2}.", strFileName, strAddInPath, ex.Message));
                                        bSuccess = false;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Removes every entry, uninstall-only ones included, from each version that the entry
        /// supports and that is found and requested. For VSIX versions the package id depends only
        /// on the major assembly version, not on the entry. After one entry has removed the package
        /// for a version, another entry for that version gets exit code 2003, is reported as not
        /// registered and still counts as success. For older versions the file named with
        /// DllSuffix2 is deleted, and a file that is already absent is only noted in the diagnostic
        /// log.
        /// </summary>
        public bool UninstallAddIns(AddInInfo[] addInInfos, VSVersionList eVSVersionList)
        {
            bool bSuccess = true;
            string strAddInPath;
            string strFullDstPath;
            string strUpdateName;
            VSVersionList eSupVersion = BuildInstallVSList() & eVSVersionList;

            // As in InstallAddIns the method goes on, and an empty mask simply leaves every
            // version skipped.
            if (eSupVersion == 0)
            {
                Log.LogInfo("Visual Studio not found. Unable to install.");
            }

            foreach (AddInInfo addInInfo in addInInfos)
            {
                foreach (SetupBase.VSInfo vsInfo in SetupBase.m_vsInfo)
                {
                    if ((addInInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask && (eSupVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                    {
                        switch (vsInfo.m_eVersion)
                        {
                            case VSVersion.VS2015:
                            case VSVersion.VS2017:
                            case VSVersion.VS2019:
                                try
                                {
                                    if (!ExecuteVSIXUninstall(vsInfo.m_eVersion, false))
                                    {
                                        bSuccess = false;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.LogError(string.Format("Unable to install add-in VSIX package {0} - {1}.", addInInfo.m_strName, ex.Message));
                                    bSuccess = false;
                                }
                                break;
                            default:
                                strUpdateName = ReplaceAddInTag(addInInfo.m_strName, DllSuffix2);
                                strAddInPath = GetAddInPath(vsInfo.m_eVersion);
                                strFullDstPath = Path.Combine(strAddInPath, strUpdateName);
                                if (File.Exists(strFullDstPath))
                                {
                                    try
                                    {
                                        // File.Delete throws on a read-only file, so the
                                        // attributes are reset first.
                                        File.SetAttributes(strFullDstPath, FileAttributes.Normal);
                                        File.Delete(strFullDstPath);
                                        Log.LogDiag(string.Format("Add-in file '{0}' has been deleted from subdirectory {1}.", strUpdateName, strAddInPath));
                                        Log.LogInfo(string.Format("{1}: Add-in file '{0}' has been uninstalled.", strUpdateName, vsInfo.m_eVersion.ToString()));
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.LogError(string.Format("Unable to uninstall add-in file {0} from the directory {1} - {2}.", strUpdateName, strAddInPath, ex.Message));
                                        bSuccess = false;
                                    }
                                }
                                else
                                {
                                    Log.LogDiag(string.Format("Add-in file '{0}' not found in subdirectory {1}.", strUpdateName, strAddInPath));
                                }
                                break;
                        }
                    }
                }
            }
            return bSuccess;
        }
    }
}
