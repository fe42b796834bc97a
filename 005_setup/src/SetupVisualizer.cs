/*
 * Installs and removes debugger visualizer DLLs for each selected Visual Studio version. Entries
 * are first read from an XML node into VisualizerInfo records, each holding a file-name template,
 * the versions it supports and an uninstall-only flag. For each record and each known Visual
 * Studio entry whose mask is in both the supported and the selected sets, the "$vsversion$" tag in
 * the name is replaced by that version's enum name. Install copies from the private path for the
 * version's framework and debug flag, and uninstall deletes from that version's Visualizers
 * folder. Both return false when any file operation throws, after logging it and carrying on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using System.Xml;

using setup.Properties;

namespace setup
{
    public class SetupVisualizer : SetupBase
    {
        public SetupVisualizer(ILog log, string strBasePath, int[] arrAssemblyVersion) : base(log, strBasePath, arrAssemblyVersion)
        {
        }

        /// <summary>
        /// One visualizer entry as read from the XML; uninstall-only entries are skipped by
        /// InstallVisualizer but still removed by UninstallVisualizer.
        /// </summary>
        public class VisualizerInfo
        {
            public string m_strName;
            public VSVersionList m_eSupportedVersion;
            public bool m_bUninstallOnly;

            public VisualizerInfo(string strName, VSVersionList eSupportedVersion, bool bUninstallOnly)
            {
                m_strName = strName;
                m_eSupportedVersion = eSupportedVersion;
                m_bUninstallOnly = bUninstallOnly;
            }
        }

        /// <summary>
        /// Only element children are read; each needs FileName, SupportedVersion and UninstallOnly.
        /// The first entry that fails logs the prefixed error and makes the result null rather than
        /// a partial list, while a node with no elements yields an empty array.
        /// </summary>
        public VisualizerInfo[] ParseVisualizerXmlDoc(XmlNode nodeAddInInfo, string strErrorPrefix)
        {
            VisualizerInfo[] visualizerInfos = null;
            List<VisualizerInfo> visualizerInfoList = new List<VisualizerInfo>();

            foreach (XmlNode node in nodeAddInInfo.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    XmlElement element = (XmlElement)node;

                    if (Utility.ParseXmlString(element, "FileName", false, out string strFileName, out string strError)
                        && Utility.ParseXmlEnum<VSVersionList>(element, "SupportedVersion", out VSVersionList eSupportedVersion, out strError)
                        && Utility.ParseXmlBool(element, "UninstallOnly", out bool bUninstallOnly, out strError))
                    {
                        visualizerInfoList.Add(new VisualizerInfo(strFileName, eSupportedVersion, bUninstallOnly));
                    }
                    else
                    {
                        Log.LogError(strErrorPrefix + strError);
                        // Clearing the list is what turns the result into null below, so callers
                        // can tell a parse failure from an empty set.
                        visualizerInfoList = null;
                        break;
                    }
                }
            }

            visualizerInfos = visualizerInfoList == null ? null : visualizerInfoList.ToArray();

            return visualizerInfos;
        }

        private string GetVisualizerPath(VSVersion eVersion)
        {
            string strPath;

            strPath = GetVStudioBasePath(eVersion);
            // Visualizers go to Common7\Packages\Debugger\Visualizers under the install root of
            // the given Visual Studio version.
            strPath = Path.Combine(strPath, @"Common7\Packages\Debugger\Visualizers");

            return strPath;
        }

        private string GetVisualizerDstFileName(string strFileName)
        {
            // Keeps only the bare file name with a .dll extension, so "sub\Vis.txt" becomes
            // "Vis.dll"; any "$vsversion$" tag survives for later replacement.
            string strDstFileName = Path.GetFileNameWithoutExtension(strFileName) + ".dll";
            return strDstFileName;
        }

        private string ReplaceVisualizerTag(string strName, string strSuffix)
        {
            // Replaces every occurrence of the tag, matching case exactly.
            string strNew = strName.Replace("$vsversion$", strSuffix);
            return strNew;
        }

        public bool InstallVisualizer(VisualizerInfo[] visualizerInfos, bool bDebug, VSVersionList eVSVersionList)
        {
            string strSrcDir;
            string strDstDir;
            string strSrcFile;
            string strDstFile;
            string strTemplateSrcFileName;
            string strTemplateDstFileName;
            string strSrcName;
            string strDstName;

            bool eResult = true;

            VSVersionList eVSVersionListAvailable = SetupBase.BuildInstallVSList();

            // Selected versions are limited to installed ones; when none remain, only an info line
            // is logged, no entry with a nonzero mask can match, nothing is copied and true is
            // returned.
            eVSVersionList &= eVSVersionListAvailable;
            if (eVSVersionList == 0)
            {
                Log.LogInfo("Visual Studio not found. Unable to install.");
            }

            foreach (var visualizerInfo in visualizerInfos)
            {
                if (!visualizerInfo.m_bUninstallOnly)
                {
                    strTemplateSrcFileName = visualizerInfo.m_strName;
                    strTemplateDstFileName = GetVisualizerDstFileName(visualizerInfo.m_strName);

                    foreach (var info in SetupBase.m_vsInfo)
                    {
                        // Every bit of the entry's mask must be in both the visualizer's supported
                        // set and the selected set; an entry supporting VS2017|VS2019 with only
                        // VS2019 selected is copied once.
                        if (((visualizerInfo.m_eSupportedVersion & info.m_eVersionMask) == info.m_eVersionMask) &&
                            ((eVSVersionList & info.m_eVersionMask) == info.m_eVersionMask))
                        {
                            string strBitmap = ((VSVersion)info.m_eVersion).ToString();

                            strSrcName = ReplaceVisualizerTag(strTemplateSrcFileName, strBitmap);
                            strDstName = ReplaceVisualizerTag(strTemplateDstFileName, strBitmap);

                            NetFrameworkVersion nFvVersion = SetupBase.GetFWVersion(info.m_eVersion);

                            // The source folder depends on the framework version tied to this
                            // Visual Studio version and on whether debug binaries are wanted.
                            strSrcDir = GetDalteRiaPrivatePath(nFvVersion, bDebug);
                            strSrcFile = Path.Combine(strSrcDir, strSrcName);

                            strDstDir = GetVisualizerPath(info.m_eVersion);
                            strDstFile = Path.Combine(strDstDir, strDstName);

                            try
                            {
                                // A false result from SafeCopy skips the attribute reset and log
                                // lines and leaves the result true; only an exception marks
                                // failure.
                                if (SetupZoneIdentifier.SafeCopy(strSrcFile, strDstFile, Log))
                                {
                                    // Resets the copy to normal attributes so it carries no
                                    // read-only flag that would block a later overwrite or delete.
                                    File.SetAttributes(strDstFile, FileAttributes.Normal);

                                    Log.LogDiag($"Visualizer file '{strDstName}' has been installed in subdirectory {strDstDir}.");
                                    Log.LogInfo($"{((VSVersion)info.m_eVersion).ToString()}: Visualizer file '{strDstName}' has been installed.");
                                }
                            }
                            catch (Exception exception)
                            {
                                Log.LogError($"Unable to install visualizer file {strDstName} in directory {strDstDir} - {exception.Message}.");
                                eResult = false;
                            }
                        }
                    }
                }
            }
            return eResult;
        }

        public bool UninstallVisualizer(VisualizerInfo[] visualizerInfos, VSVersionList eVSVersionList)
        {
            string strDstName;
            string strDstDir;
            string strDstFile;
            bool eResult = true;

            SetupBase.VSVersionList eVSVersionListAvailable = SetupBase.BuildInstallVSList();

            eVSVersionList &= eVSVersionListAvailable;
            if (eVSVersionList == 0)
            {
                Log.LogInfo("Visual Studio not found. Unable to uninstall.");
            }

            // Unlike install, uninstall-only entries are processed too, so they are removed from
            // every matching version.
            foreach (var visualizerInfo in visualizerInfos)
            {
                foreach (var info in SetupBase.m_vsInfo)
                {
                    if (((visualizerInfo.m_eSupportedVersion & info.m_eVersionMask) == info.m_eVersionMask) &&
                            ((eVSVersionList & info.m_eVersionMask) == info.m_eVersionMask))
                    {
                        // The destination name is rebuilt exactly as at install time: .dll
                        // extension first, then the tag replaced.
                        strDstName = ReplaceVisualizerTag(GetVisualizerDstFileName(visualizerInfo.m_strName), ((VSVersion)info.m_eVersion).ToString());
                        strDstDir = GetVisualizerPath(info.m_eVersion);
                        strDstFile = Path.Combine(strDstDir, strDstName);

                        if (File.Exists(strDstFile))
                        {
                            try
                            {
                                // The attribute reset comes first because File.Delete throws on a
                                // read-only file.
                                File.SetAttributes(strDstFile, FileAttributes.Normal);
                                File.Delete(strDstFile);

                                Log.LogDiag($"Visualizer file '{strDstName}' has been deleted from subdirectory {strDstDir}.");
                                Log.LogInfo($"{((VSVersion)info.m_eVersion).ToString()}: Visualizer file '{strDstName}' has been uninstalled.");
                            }
                            catch (Exception exception)
                            {
                                Log.LogError($"Unable to uninstall visualizer file {strDstName} from directory {strDstDir} - {exception.Message}.");
                                eResult = false;
                            }
                        }
                        else
                        {
                            // A missing file is logged only as a diagnostic and does not count as
                            // a failure.
                            Log.LogDiag($"Visualizer file '{strDstName}' not found in subdirectory {strDstDir}.");
                        }
                    }
                }
            }
            return eResult;
        }
    }
}
