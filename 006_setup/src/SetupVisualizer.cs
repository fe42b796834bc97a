/*
 * Installs and removes debugger visualizer files in the Visualizers folder of each Visual Studio
 * version found, based on visualizer entries read from an XML node. ParseVisualizerXmlDoc turns
 * each child element into a VisualizerInfo holding a file name, a version mask and an
 * uninstall-only flag. InstallVisualizer and UninstallVisualizer take that array and a requested
 * version mask, and intersect the mask with BuildInstallVSList. For each entry and each m_vsInfo
 * version that passes both mask tests, they substitute the version name into the file name.
 * Install copies each file from the private path into the folder, and uninstall deletes it there.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Win32;

namespace setup
{
    public class SetupVisualizer : SetupBase
    {
        public SetupVisualizer(ILog log, string strBasePath, int[] arrAssemblyVersion)
            : base(log, strBasePath, arrAssemblyVersion)
        {
        }

        /// <summary>
        /// Returns one entry per child element, or an empty array when there are none; the first
        /// parse failure logs its error and makes the whole result null.
        /// </summary>
        public SetupVisualizer.VisualizerInfo[] ParseVisualizerXmlDoc(XmlNode nodeAddInInfo,  string strErrorPrefix)
        {
            SetupVisualizer.VisualizerInfo[] visualizerList = null;
            List<SetupVisualizer.VisualizerInfo> visualizerListInfo = new List<SetupVisualizer.VisualizerInfo>();
            foreach (XmlNode nodeVisualizerInfo in nodeAddInInfo.ChildNodes)
            {
                // Skips non-element children such as comments and whitespace, so they cause no
                // parse error.
                if (nodeVisualizerInfo.NodeType == XmlNodeType.Element)
                {
                    XmlElement elemVisualizerInfo = (XmlElement)nodeVisualizerInfo;

                    string strVisualizerFileName;
                    string strErrorMessage;
                    if (Utility.ParseXmlString(elemVisualizerInfo, "FileName", false, out strVisualizerFileName, out strErrorMessage))
                    {
                        SetupBase.VSVersionList eVisualizerVSVersion;
                        bool bUninstallOnly;

                        // Because of the short-circuit, UninstallOnly is read only when
                        // SupportedVersion parsed, so the logged message comes from whichever
                        // parse failed first.
                        if (Utility.ParseXmlEnum<SetupBase.VSVersionList>(elemVisualizerInfo, "SupportedVersion", out eVisualizerVSVersion, out strErrorMessage) &&
                            Utility.ParseXmlBool(elemVisualizerInfo, "UninstallOnly", out bUninstallOnly, out strErrorMessage))
                        {
                            visualizerListInfo.Add(new SetupVisualizer.VisualizerInfo(strVisualizerFileName, eVisualizerVSVersion, bUninstallOnly));
                        }

                        else
                        {
                            // Couldn't parse part of the XML code
                            this.Log.LogError(strErrorPrefix + strErrorMessage);
                            visualizerListInfo = null;
                            break;
                        }
                    }
                    else
                    {
                        // Couldn't parse part of the XML code
                        this.Log.LogError(strErrorPrefix + strErrorMessage);
                        visualizerListInfo = null;
                        break;
                    }
                }
            }

            visualizerList = (visualizerListInfo == null) ? null : visualizerListInfo.ToArray();
            return visualizerList;
        }

        private string GetVisualizerPath(VSVersion eVersion)
        {
            string visualizerPath = GetVStudioBasePath(eVersion);
            visualizerPath = Path.Combine(visualizerPath, "Common7\\Packages\\Debugger\\Visualizers");
            return visualizerPath;
        }

        private string GetVisualizerDstFileName(string strFileName)
        {
            // Drops any directory part and extension and forces .dll, for example
            // "Viz_$vsversion$.dbg" gives "Viz_$vsversion$.dll", so the destination name is flat
            // even when the source name has a subpath.
            string strDstFileName = Path.GetFileNameWithoutExtension(strFileName) + ".dll";
            return strDstFileName;
        }

        private string ReplaceVisualizerTag(string strName, string strSuffix)
        {
            // Case-sensitive replacement of every occurrence of the tag, and a name without the
            // tag comes back unchanged.
            string strFileName = strName.Replace(@"$vsversion$", strSuffix);
            return strFileName;
        }

        public bool InstallVisualizer(VisualizerInfo[] visualizerInfos, bool bDebug, VSVersionList eVSVersionList)
        {
            bool bSuccess = true;

            // Only versions that are both requested and present in BuildInstallVSList are
            // installed; when this is None, the loops below still run, but no version passes the
            // second mask test unless its mask is zero.
            VSVersionList eVSVersionListToInstall =
                (BuildInstallVSList() & eVSVersionList);

            if (eVSVersionListToInstall == VSVersionList.None)
            {
                this.Log.LogInfo("Visual Studio not found. Unable to install.");
            }

            foreach(VisualizerInfo visualizerInfo in visualizerInfos)
            {
                // Uninstall-only entries are skipped here but still removed by
                // UninstallVisualizer.
                if(!visualizerInfo.m_bUninstallOnly)
                {
                    string strFileName = visualizerInfo.m_strName;
                    string strDstFileName = GetVisualizerDstFileName(visualizerInfo.m_strName);
                    // (assembly,VS) version support: get visualizer corresponding to current VS.
                    foreach (VSInfo vsInfo in m_vsInfo)
                    {
                        // Both tests require every bit of the version mask, for example supported
                        // 0b0110 with mask 0b0010 gives 0b0010 and matches, while mask 0b1000
                        // gives 0 and is skipped.
                        if((visualizerInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask &&
                           (eVSVersionListToInstall & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                        {
                            // Substitute VS version in visualizer name
                            string strVersion = vsInfo.m_eVersion.ToString();
                            // The source and destination names get the same version substitution,
                            // so each Visual Studio version receives its own build of the
                            // visualizer.
                            string strFilePath = ReplaceVisualizerTag(strFileName, strVersion);
                            string strDstVisualizerFileName = ReplaceVisualizerTag(strDstFileName, strVersion);

                            NetFrameworkVersion eFWVersion = GetFWVersion(vsInfo.m_eVersion);
                            // The source folder depends on the framework version tied to this
                            // Visual Studio version and on the debug flag.
                            string strPPPath = GetDalteRiaPrivatePath(eFWVersion, bDebug);

                            string strSrcPath = System.IO.Path.Combine(strPPPath, strFilePath);

                            string strVisualizerPath = GetVisualizerPath(vsInfo.m_eVersion);

                            string strDstPath = Path.Combine(strVisualizerPath, strDstVisualizerFileName);

                            try
                            {
                                if (SetupZoneIdentifier.SafeCopy(strSrcPath, strDstPath, this.Log))
                                {
                                    // Sets the copied file to Normal attributes, so a read-only
                                    // flag does not block a later overwrite or delete.
                                    File.SetAttributes(strDstPath, FileAttributes.Normal);
                                    this.Log.LogDiag(string.Format("Visualizer file '{0}' has been installed in subdirectory {1}.",
                                        strDstVisualizerFileName, strVisualizerPath));
                                    this.Log.LogInfo(string.Format("{1}: Visualizer file '{0}' has been installed.",
                                        strDstVisualizerFileName, vsInfo.m_eVersion.ToString()));
                                }
                            }
                            catch (Exception e)
                            {
                                this.Log.LogError(string.Format("Unable to install visualizer file {0} in directory {1} - {2}.", strDstVisualizerFileName, strVisualizerPath, e.Message));
                                // A failed copy is logged and marks the result false, but the
                                // remaining versions and entries are still attempted.
                                bSuccess = false;
                            }
                        }
                    }
                }
            }
            return bSuccess;
        }

        public bool UninstallVisualizer(VisualizerInfo[] visualizerInfos, VSVersionList eVSVersionList)
        {
            bool bSuccess = true;

            // Uses the same intersection as install, so files are removed only for requested
            // versions that BuildInstallVSList still reports.
            VSVersionList eVSVersionListToUninstall =
                (BuildInstallVSList() & eVSVersionList);

            if (eVSVersionListToUninstall == VSVersionList.None)
            {
                this.Log.LogInfo("Visual Studio not found. Unable to uninstall.");
            }

            foreach (VisualizerInfo visualizerInfo in visualizerInfos)
            {
                // (assembly,VS) version support: get visualizer corresponding to current VS.
                foreach (VSInfo vsInfo in m_vsInfo)
                {
                    // Unlike install, the UninstallOnly flag is not checked, so every entry is
                    // removed for each matching version.
                    if((visualizerInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask &&
                       (eVSVersionListToUninstall  & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                    {

                        // Rebuilds the destination name the same way install does, so it finds the
                        // file that install created.
                        string strDstFileName =
                            ReplaceVisualizerTag(GetVisualizerDstFileName(visualizerInfo.m_strName), vsInfo.m_eVersion.ToString());

                        string strVisualizerPath = GetVisualizerPath(vsInfo.m_eVersion);

                        string strDstPath = Path.Combine(strVisualizerPath, strDstFileName);

                        // A missing file is not an error, and uninstalling twice just logs a
                        // diagnostic.
                        if (File.Exists(strDstPath))
                        {
                            try
                            {
                                // File.Delete throws on read-only files, so the attributes are
                                // reset first.
                                File.SetAttributes(strDstPath, FileAttributes.Normal);
                                File.Delete(strDstPath);
                                this.Log.LogDiag(string.Format("Visualizer file '{0}' has been deleted from subdirectory {1}.", strDstFileName, strVisualizerPath));
                                this.Log.LogInfo(string.Format("{1}: Visualizer file '{0}' has been uninstalled.", strDstFileName, vsInfo.m_eVersion.ToString()));
                            }
                            catch (Exception e)
                            {
                                this.Log.LogError(string.Format("Unable to uninstall visualizer file {0} from directory {1} - {2}.", strDstFileName, strVisualizerPath, e.Message));
                                // Like install, one failed deletion sets the result to false but
                                // does not stop the loop.
                                bSuccess = false;
                            }
                        }
                        else
                        {
                            this.Log.LogDiag(string.Format("Visualizer file '{0}' not found in subdirectory {1}.", strDstFileName, strVisualizerPath));
                        }
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Holds one parsed visualizer entry, with public fields that the install and uninstall
        /// loops read directly.
        /// </summary>
        public class VisualizerInfo
        {
            public VisualizerInfo(string strName, VSVersionList eSupportedVersion, bool bUninstallOnly)
            {
                m_strName = strName;
                m_eSupportedVersion = eSupportedVersion;
                m_bUninstallOnly = bUninstallOnly;
            }
            /// <summary>
            /// File name that may contain the $vsversion$ tag, which is replaced per Visual Studio
            /// version.
            /// </summary>
            public string m_strName;
            /// <summary>
            /// Bit mask of the supported Visual Studio versions, tested bit by bit against each
            /// version mask.
            /// </summary>
            public VSVersionList m_eSupportedVersion;
            public bool m_bUninstallOnly;
        }
    }
}
