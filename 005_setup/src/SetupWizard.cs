/*
 * Installs and removes Visual Studio project and item templates described by XML, and regenerates
 * a makefile section that zips their sources. ParseWizardXmlDoc turns XML elements into WizardInfo
 * records. InstallWizards and UninstallWizards then match each record against every Visual Studio
 * version in m_vsInfo that the record supports and the caller selected. Versions newer than VS2012
 * get the templates bundled into VSIX packages run through a VSIX command, while older ones get
 * zip files or folders copied under Common7\IDE; both paths then run optional .reg files and the
 * connector and template-registration plumbing. UpdateMakeFile splices GenerateMakefilePart output
 * between marker lines of an existing makefile.
 */
namespace setup
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Text;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Relies on members inherited from SetupBase: Log, ZipPath, SrcPath, m_strBasePath, m_vsInfo,
    /// m_arrAssemblyVersion, DllSuffix2, GetVStudioBasePath, GetFWVersion, ExecuteDevEnv,
    /// ExecuteVSIXCommand and the single-argument ExecuteReg.
    /// </summary>
    public class SetupWizard : SetupBase
    {
        /// <summary>
        /// A single language for one install step. None has no template folder, so
        /// GetWizardDestinationPath throws for it, and GetLangTag returns null for it.
        /// </summary>
        public enum WizardLanguage
        {
            None = 0,
            CSharp = 1,
            VisualBasic = 2,
            WebCSharp = 3,
            WebVisualBasic = 4,
        }

        /// <summary>
        /// Each language is one bit, so one XML value can select several; for example CSharp |
        /// WebCSharp is 0x5 and matches the first and third m_langInfo entries.
        /// </summary>
        [FlagsAttribute()]
        public enum WizardLanguageList
        {
            CSharp = 0x1,
            VisualBasic = 0x2,
            WebCSharp = 0x4,
            WebVisualBasic = 0x8,
        }

        /// <summary>
        /// Pairs one flag bit with its single-language value. Callers test (mask &amp; m_eLangMask)
        /// == m_eLangMask to decide whether a wizard covers that language.
        /// </summary>
        public class LangInfo
        {
            public WizardLanguageList m_eLangMask;
            public WizardLanguage m_eLang;
        }

        /// <summary>
        /// The order of this table fixes the language order in every loop. In GenerateMakefilePart,
        /// CSharp is reached before WebCSharp, so their shared "CS" tag is produced for CSharp and
        /// the WebCSharp entry is skipped as a duplicate.
        /// </summary>
        public static LangInfo[] m_langInfo =
        {
            new LangInfo() { m_eLangMask = WizardLanguageList.CSharp, m_eLang = WizardLanguage.CSharp },
            new LangInfo() { m_eLangMask = WizardLanguageList.VisualBasic, m_eLang = WizardLanguage.VisualBasic },
            new LangInfo() { m_eLangMask = WizardLanguageList.WebCSharp, m_eLang = WizardLanguage.WebCSharp },
            new LangInfo() { m_eLangMask = WizardLanguageList.WebVisualBasic, m_eLang = WizardLanguage.WebVisualBasic },
        };


        /// <summary>
        /// Selects the ProjectTemplates or ItemTemplates folder, and the project or item asset kind
        /// when a VSIX package is built. None makes GetWizardDestinationPath throw.
        /// </summary>
        public enum WizardType
        {
            None = 0,
            Project = 1,
            Item = 2,
        }

        /// <summary>
        /// One parsed wizard element, with its values stored exactly as ParseWizardXmlDoc read
        /// them.
        /// </summary>
        public class WizardInfo
        {
            /// <summary>
            /// May contain the $vsversion$, $lang$ and $ver$ tags, which ReplaceZipTag expands
            /// separately for each version and language.
            /// </summary>
            public string m_strZipFileName;
            /// <summary>
            /// When this is null or empty, GenerateMakefilePart derives the source folder name from
            /// the zip name through GetPureZipName.
            /// </summary>
            public string m_strZipSourceDirectory;
            /// <summary>
            /// A wizard is handled for a version only when every bit of that version's mask is set
            /// here.
            /// </summary>
            public VSVersionList m_eSupportedVersion;
            /// <summary>
            /// An empty string means no registry file. Otherwise ExecuteReg resolves a relative
            /// name under ZipPath.
            /// </summary>
            public string m_strRegFileName;
            public string m_strUnregFileName;
            /// <summary>
            /// When true, InstallWizards and GenerateMakefilePart skip the record, but
            /// UninstallWizards still processes it.
            /// </summary>
            public bool m_bUninstallOnly;
            public WizardLanguageList m_eLanguages;
            /// <summary>
            /// Each entry yields one destination. A leading '+' means the folder is created, a
            /// leading '!' means an absolute path that may contain $vspath$, and an empty entry
            /// means the language folder itself.
            /// </summary>
            public string[] m_arrSubDir;
            public WizardType m_eWizardType;
            /// <summary>
            /// Groups templates into VSIX packages and becomes part of the package ID and display
            /// name.
            /// </summary>
            public string m_strCategory;


            public WizardInfo(string strZipFileName, string strZipSourceDirectory, VSVersionList eSupportedVersion,
                              string strRegFileName, string strUnregFileName, bool bUninstallOnly,
                              WizardLanguageList eLanguages, string[] arrSubDir, WizardType eWizardType, string strCategory)
            {
                m_strZipFileName = strZipFileName;
                m_strZipSourceDirectory = strZipSourceDirectory;
                m_eSupportedVersion = eSupportedVersion;
                m_strRegFileName = strRegFileName;
                m_strUnregFileName = strUnregFileName;
                m_bUninstallOnly = bUninstallOnly;
                m_eLanguages = eLanguages;
                m_arrSubDir = arrSubDir;
                m_eWizardType = eWizardType;
                m_strCategory = strCategory;
            }
        }

        /// <summary>
        /// Replaced by the VSVersion enum name in zip names, registry file names and registry file
        /// content.
        /// </summary>
        private const string m_strVsVersionTag = "$vsversion$";
        /// <summary>
        /// Replaced by the Visual Studio base path in registry content, with backslashes doubled,
        /// and in subdirectory entries that start with '!'.
        /// </summary>
        private const string m_strVsPathTag = "$vspath$";

        /// <summary>
        /// Category key, and package ID part, for the single combined VSIX package.
        /// </summary>
        private const string m_strOnePkgName = "All";

            public SetupWizard(ILog log, string strBasePath, int[] arrAssemblyVersion)
            : base(log, strBasePath, arrAssemblyVersion)
        {
        }

        /// <summary>
        /// Builds one WizardInfo per child element; non-element children such as comments or
        /// whitespace are ignored. The first element that fails to parse logs the error with
        /// strErrorPrefix and makes the whole result null rather than a partial array. A node with
        /// no element children yields an empty array.
        /// </summary>
        public WizardInfo[] ParseWizardXmlDoc(XmlNode nodeWizardInfo, string strErrorPrefix)
        {
            WizardInfo[] wizardInfos = null;
            List<WizardInfo> listWizardInfos = new List<WizardInfo>();
            foreach (XmlNode nodeWizard in nodeWizardInfo.ChildNodes)
            {
                string strWizardFileName;
                string strZipSourceDirectory;
                VSVersionList eSupportedVersion;
                string strRegistryFileNames;
                string strRegistryFileName;
                string strUnregistryFileName;
                bool bUninstallOnly;
                WizardLanguageList eLanguages;
                string strSubDir;
                WizardType eWizardType;
                string strError;
                string strCategory;
                if (nodeWizard.NodeType == XmlNodeType.Element)
                {
                    XmlElement xmlElement = (XmlElement)nodeWizard;
                    // The || chain stops at the first parser that fails, so strError holds that
                    // parser's message and the later values stay unassigned. Only WizardFileName
                    // passes false as the third argument.
                    if (!Utility.ParseXmlString(xmlElement, "WizardFileName", false, out strWizardFileName, out strError) ||
                        !Utility.ParseXmlString(xmlElement, "ZipSourceDirectory", true, out strZipSourceDirectory, out strError) ||
                        !Utility.ParseXmlEnum<VSVersionList>(xmlElement, "SupportedVersion", out eSupportedVersion, out strError) ||
                        !Utility.ParseXmlString(xmlElement, "RegistryFileNames", true, out strRegistryFileNames, out strError) ||
                        !Utility.ParseXmlBool(xmlElement, "UninstallOnly", out bUninstallOnly, out strError) ||
                        !Utility.ParseXmlEnum<WizardLanguageList>(xmlElement, "Languages", out eLanguages, out strError) ||
                        !Utility.ParseXmlString(xmlElement, "SubDirectory", true, out strSubDir, out strError) ||
                        !Utility.ParseXmlEnum<WizardType>(xmlElement, "WizardType", out eWizardType, out strError) ||
                        !Utility.ParseXmlString(xmlElement, "Category", true, out strCategory, out strError)
                       )
                    {
                        Log.LogError(strErrorPrefix + strError);
                        listWizardInfos = null;
                        break;
                    }


                    // A blank or whitespace-only value means neither registry file exists. Install
                    // and uninstall test for the empty string this sets.
                    if (strRegistryFileNames.Trim() == string.Empty)
                    {
                        strRegistryFileName = "";
                        strUnregistryFileName = "";
                    }
                    else
                    {
                        // For example, "install.reg,remove.reg" gives install.reg as the registry
                        // file and remove.reg as the unregistry file. "a.reg" and "a,b,c" are both
                        // rejected. The parts are not trimmed, so spaces around the comma stay in
                        // the names.
                        string[] arrRegistryFileNames = strRegistryFileNames.Split(new char[] { ',' });
                        if (arrRegistryFileNames.Length != 2)
                        {
                            Log.LogError(strErrorPrefix + "Bad RegistryFileNames specification. Must be empty or two file names separated by a ','");
                            listWizardInfos = null;
                            break;
                        }
                        strRegistryFileName = arrRegistryFileNames[0];
                        strUnregistryFileName = arrRegistryFileNames[1];
                    }

                    // SubDirectory is split on ';': "+Extra;Common" gives two entries, and an
                    // empty value gives one "" entry, so every wizard has at least one
                    // destination.
                    listWizardInfos.Add(new WizardInfo(strWizardFileName, strZipSourceDirectory, eSupportedVersion, strRegistryFileName, strUnregistryFileName, bUninstallOnly, eLanguages, strSubDir.Split(new char[] { ';' }), eWizardType, strCategory));
                }
            }
            // A null list from a failed element becomes a null result.
            wizardInfos = listWizardInfos == null ? null : listWizardInfos.ToArray();
            return wizardInfos;
        }


        /// <summary>
        /// Builds the destination folder for one subdirectory entry. It returns false only for a
        /// live install (bBuildPackage false) whose folder is not marked for creation and does not
        /// exist. When building a package, the path is relative, starting at the template-type
        /// folder, and is used as the asset path inside the VSIX.
        /// </summary>
        public bool GetWizardDestinationPath(VSVersion eVersion, WizardLanguage eLanguage, WizardType eWizardType, string strSubDir, bool bBuildPackage, out bool bCreatePath, out string strDestPath)
        {
            string strLangDir;
            string strWizzType;
            string strVStudioPath;
            bool bAbsolutePath = false;
            bool bSuccessIfInexistent = true;


            bCreatePath = false;
            // Package builds start from an empty root, so the combined path stays relative, for
            // example ProjectTemplates\CSharp.
            if (bBuildPackage)
            {
                strVStudioPath = "";
                strDestPath = "";
            }
            else
            {
                // When the version's base path is not found, strDestPath is null and all
                // composition is skipped: the method returns true with a null path and bCreatePath
                // false.
                strVStudioPath = GetVStudioBasePath(eVersion);
                strDestPath = strVStudioPath == null ? null : Path.Combine(strVStudioPath, @"Common7\IDE");
            }
            if (strDestPath != null)
            {
                // Web languages nest one level deeper, under Web\CSharp or Web\VisualBasic.
                switch (eLanguage)
                {
                    case WizardLanguage.CSharp:
                        strLangDir = @"CSharp";
                        break;
                    case WizardLanguage.VisualBasic:
                        strLangDir = @"VisualBasic";
                        break;
                    case WizardLanguage.WebCSharp:
                        strLangDir = @"Web\CSharp";
                        break;
                    case WizardLanguage.WebVisualBasic:
                        strLangDir = @"Web\VisualBasic";
                        break;
                    default:
                        throw new System.ArgumentException("Bad language type", "eLanguage");
                }

                switch (eWizardType)
                {
                    case WizardType.Project:
                        strWizzType = "ProjectTemplates";
                        break;
                    case WizardType.Item:
                        strWizzType = "ItemTemplates";
                        break;
                    default:
                        throw new System.ArgumentException("Bad wizard type", "eWizardType");
                }

                // Trace: base C:\VS, Item, VisualBasic and an empty subdirectory give
                // C:\VS\Common7\IDE\ItemTemplates\VisualBasic.
                strDestPath = Path.Combine(strDestPath, strWizzType);

                if (strLangDir != "")
                {
                    strDestPath = Path.Combine(strDestPath, strLangDir);
                }

                if (strSubDir != "")
                {
                    // The prefix is stripped before use. '+' only marks the folder for creation;
                    // '!' also makes the rest an absolute path. For example, "!$vspath$\Custom"
                    // with base C:\VS gives C:\VS\Custom; when building a package, $vspath$
                    // becomes empty.
                    if (strSubDir[0] == '+')
                    {
                        strSubDir = strSubDir.Substring(1);
                        bCreatePath = true;
                    }
                    else if (strSubDir[0] == '!')
                    {
                        strSubDir = strSubDir.Substring(1);
                        bAbsolutePath = true;
                        bCreatePath = true;
                    }
                    if (bAbsolutePath)
                    {
                        // An absolute entry replaces the whole path built so far, so the type and
                        // language folders are dropped.
                        strDestPath = strSubDir.Replace(m_strVsPathTag, strVStudioPath);
                    }
                    else
                    {
                        strDestPath = Path.Combine(strDestPath, strSubDir);
                    }
                }
                // The existence check applies only to live installs of folders that are not
                // created on demand; a package build never fails here.
                if (!bBuildPackage && !bCreatePath && !Directory.Exists(strDestPath))
                    bSuccessIfInexistent = false;
            }
            return bSuccessIfInexistent;
        }


        /// <summary>
        /// Deletes the connector assembly from Common7\IDE\PublicAssemblies; its name is a fixed
        /// prefix plus DllSuffix2 plus ".dll". If the Visual Studio path is not found, nothing is
        /// done and true is returned. File.Delete does not throw for a missing file, so an absent
        /// connector still counts as success; only an exception such as a locked file gives false.
        /// </summary>
        private bool UninstallVSNetConnector(VSVersion eVersion)
        {
            bool bSuccess = true;
            NetFrameworkVersion eNetVersion = GetFWVersion(eVersion);
            string strVSTemplateConnectorDLL = "DalteRia.Wizard.VSNetConnector" + DllSuffix2 + ".dll";

            VSVersion eVSVersion = eVersion;
            string strBasePath = GetVStudioBasePath(eVSVersion);
            if (strBasePath != null)
            {
                strBasePath = Path.Combine(strBasePath, @"Common7\IDE\PublicAssemblies\" + strVSTemplateConnectorDLL);
                try
                {
                    File.Delete(strBasePath);
                    Log.LogDiag("Connector uninstalled for " + eVersion.ToString());
                }
                catch (Exception e)
                {
                    Log.LogError("Error uninstalling the connector for " + eVersion.ToString() + " - " + e.Message);
                    bSuccess = false;

                }

            }


            return bSuccess;

        }

        /// <summary>
        /// Copies the same-named connector assembly from the private folder, chosen by this
        /// version's framework version and the debug flag, into PublicAssemblies. Only an exception
        /// makes the result false; a SafeCopy that returns false just skips the attribute reset and
        /// the log line.
        /// </summary>
        private bool InstallVSNetConnector(VSVersion eVersion, bool bDebug)
        {
            bool bSuccess = true;
            NetFrameworkVersion eNetVersion = GetFWVersion(eVersion);
            string srcTmp;
            string strVSTemplateConnectorDLL = "DalteRia.Wizard.VSNetConnector" + DllSuffix2 + ".dll";

            VSVersion eVSVersion = eVersion;
            string strBasePath = GetVStudioBasePath(eVSVersion);
            if (strBasePath != null)
            {
                strBasePath = Path.Combine(strBasePath, @"Common7\IDE\PublicAssemblies\" + strVSTemplateConnectorDLL);
                string strDalteRiaPrivatePath = GetDalteRiaPrivatePath(eNetVersion, bDebug);
                srcTmp = Path.Combine(strDalteRiaPrivatePath, strVSTemplateConnectorDLL);
                try
                {
                    if (SetupZoneIdentifier.SafeCopy(srcTmp, strBasePath, Log))
                    {
                        // Resets attributes so a read-only copy cannot make a later overwrite or
                        // File.Delete in UninstallVSNetConnector fail.
                        File.SetAttributes(strBasePath, FileAttributes.Normal);

                        Log.LogDiag("Connector installed for " + eVersion.ToString());
                    }

                }
                catch (Exception e)
                {
                    Log.LogError("Error installing the connector for " + eVersion.ToString() + " - " + e.Message);
                    bSuccess = false;

                }

            }


            return bSuccess;
        }


        /// <summary>
        /// Desktop and Web variants share one tag. Any other value gives null, and ReplaceZipTag
        /// then removes the $lang$ tag, because String.Replace with a null replacement deletes the
        /// match.
        /// </summary>
        protected string GetLangTag(WizardLanguage eWizLang)
        {
            string strLang;

            switch (eWizLang)
            {
                case WizardLanguage.CSharp:
                case WizardLanguage.WebCSharp:
                    strLang = "CS";
                    break;
                case WizardLanguage.VisualBasic:
                case WizardLanguage.WebVisualBasic:
                    strLang = "VB";
                    break;
                default:
                    strLang = null;
                    break;
            }
            return strLang;
        }


        /// <summary>
        /// Expands the three tags in order. For example, "Wiz_$vsversion$_$lang$$ver$.zip" with
        /// "VS2015", "CS" and suffix "X" becomes "Wiz_VS2015_CSX.zip".
        /// </summary>
        string ReplaceZipTag(string strFileName, string strVersion, string strLang, string strSuffix)
        {
            string strZipFileName = strFileName.Replace(m_strVsVersionTag, strVersion);
            strZipFileName = strZipFileName.Replace("$lang$", strLang);
            strZipFileName = strZipFileName.Replace("$ver$", strSuffix);
            return strZipFileName;
        }
        /// <summary>
        /// Uses the enum name as the version text and DllSuffix2 for $ver$; this is the form used
        /// for real install and uninstall file names.
        /// </summary>
        protected string ReplaceZipTag(string strFileName, VSVersion eVersion, WizardLanguage eWizLang)
        {
            string strZipFileName;

            string strLang = GetLangTag(eWizLang);
            string strVersion = eVersion.ToString();

            strZipFileName = ReplaceZipTag(strFileName, strVersion, strLang, DllSuffix2);
            return strZipFileName;
        }

        /// <summary>
        /// Expands $vsversion$ in the file name, resolves a relative name under ZipPath, writes an
        /// expanded temp copy and runs it; success means the inner ExecuteReg returned 0.
        /// </summary>
        private bool ExecuteReg(string strRegFile, VSVersion eVersion)
        {
            strRegFile = strRegFile.Replace(m_strVsVersionTag, eVersion.ToString());

            bool bSuccess;

            if (!Path.IsPathRooted(strRegFile))
            {
                string strDir = ZipPath;
                strRegFile = Path.Combine(strDir, strRegFile);
            }

            try
            {

                // The expanded content goes to a temp file, so the source .reg file stays
                // unchanged and can be reused for the next version.
                strRegFile = CreateTempRegFile(strRegFile, eVersion);

                bSuccess = ExecuteReg(strRegFile) == 0;
            }
            finally
            {
                // The finally block removes the generated file even if running it throws.
                File.Delete(strRegFile);
            }
            return bSuccess;
        }

        /// <summary>
        /// Turns the temp file name's ".tmp" into ".reg" so the written file carries a registry
        /// extension. The content gets the version name and the Visual Studio base path, whose
        /// backslashes are doubled because .reg string values escape them: C:\VS becomes C:\\VS.
        /// GetVStudioBasePath must return a path for eVersion.
        /// </summary>
        private string CreateTempRegFile(string strRegFile, VSVersion eVersion)
        {
            string strTempFile = Path.GetTempFileName();
            strTempFile = strTempFile.Replace(".tmp", ".reg");
            string strContent = File.ReadAllText(strRegFile);
            strContent = strContent.Replace(m_strVsVersionTag, eVersion.ToString()).Replace(m_strVsPathTag, GetVStudioBasePath(eVersion).Replace(@"\", @"\\"));
            File.WriteAllText(strTempFile, strContent);
            return strTempFile;
        }

        /// <summary>
        /// Copies the connector first and then, unless registration is suppressed, runs devenv with
        /// /installvstemplates. A connector failure does not stop the devenv step; either failure
        /// makes the result false.
        /// </summary>
        public bool InstallWizardsPlumbing(VSVersion eVersion, bool bDebug, bool bNoRegistration)
        {
            bool bSuccess = InstallVSNetConnector(eVersion, bDebug);

            if (!bNoRegistration)
            {
                int nResult = ExecuteDevEnv(eVersion, "/installvstemplates");

                if (nResult != 0)
                {
                    Log.LogError(eVersion.ToString() + ": Unable to register the new wizards");
                    bSuccess = false;
                }
                else
                {
                    Log.LogInfo(eVersion.ToString() + ": The new wizards have been registred");
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Recursively mirrors sourceDir into targetDir, creating each target folder even when it
        /// is empty. A file whose SafeCopy returns false is skipped silently, while exceptions go
        /// to the caller, which InstallWizards catches.
        /// </summary>
        private void CopyDirectory(string sourceDir, string targetDir)
        {
            Directory.CreateDirectory(targetDir);

            foreach (string file in Directory.GetFiles(sourceDir))
            {
                string strDest = Path.Combine(targetDir, Path.GetFileName(file));
                if (SetupZoneIdentifier.SafeCopy(file, strDest, Log))
                {
                    File.SetAttributes(strDest, FileAttributes.Normal);
                }
            }

            foreach (string directory in Directory.GetDirectories(sourceDir))
            {
                CopyDirectory(directory, Path.Combine(targetDir, Path.GetFileName(directory)));
            }
        }

        /// <summary>
        /// Joins the first assembly version number, the category and GetVStudioVerNumber's value
        /// with dots between a fixed prefix and ".Templates". Install and uninstall both call it,
        /// so the same category and version always give the same ID.
        /// </summary>
        private string GetCategoryPackageID(VSVersion eVersion, string strCategory)
        {
            string strPackageID = string.Format("Rep.V{0}.{1}.{2}.Templates", m_arrAssemblyVersion[0], strCategory, GetVStudioVerNumber(eVersion));
            return strPackageID;
        }

        /// <summary>
        /// Opens a temp package made from the template .vsix in ZipPath and stamps it with a name,
        /// description, version and ID for the category. It returns null if the template is missing
        /// or setup throws; InstallWizards stores that null and reports failure when it finalizes
        /// packages.
        /// </summary>
        private VSIXHandlerV3 CreateVSIXHandler(VSVersion eVersion, string strCategory)
        {
            VSIXHandlerV3 vixPackage = null;
            string strDir = ZipPath;
            string strTemplateVixPath = Path.Combine(strDir, "DalteRiaTemplate.vsix");
            if (!File.Exists(strTemplateVixPath))
            {
                Log.LogError("Cannot find the '" + strTemplateVixPath + "' file. Cannot register template");
            }
            else
            {
                try
                {
                    // Only the major version is used, for example 5 gives "5.0"; it becomes both
                    // the package version and part of the display text.
                    string strPackageVersion = string.Format("{0}.0", m_arrAssemblyVersion[0]);
                    vixPackage = VSIXHandlerV3.CreateTmpFromTemplate(strTemplateVixPath, eVersion);
                    string strDisplay = string.Format("Rep++ V{0} {1} Templates", strPackageVersion, strCategory);
                    vixPackage.PackageDisplayName = strDisplay;
                    vixPackage.PackageDescription = strDisplay;
                    vixPackage.PackageVersion = strPackageVersion;
                    vixPackage.PackageID = GetCategoryPackageID(eVersion, strCategory);
                }
                catch (Exception e)
                {
                    Log.LogError("Error creating the vsix handler - " + e.Message);
                    vixPackage = null;
                }
            }
            return vixPackage;
        }

        /// <summary>
        /// Runs in two passes. The first pass places each wizard's files for every matching version
        /// and language, either into VSIX handlers (versions after VS2012) or into IDE folders, and
        /// runs its registry file. The second pass, for every selected version, runs the plumbing
        /// and then closes and installs each collected VSIX handler. Any failure clears bSuccess,
        /// but processing continues.
        /// </summary>
        public bool InstallWizards(WizardInfo[] wizardInfos, bool bDebug, bool bNoRegistration, VSVersionList eVSVersionList, bool bInstallMultipleVsixPkg)
        {
            bool bSuccess = true;
            Dictionary<VSVersion, Dictionary<string, VSIXHandlerV3>> vixResource = new Dictionary<VSVersion, Dictionary<string, VSIXHandlerV3>>();

            VSIXHandlerV3 vixPackage;
            Dictionary<string, VSIXHandlerV3> vixPackageList;
            string strDestPath;
            string strSrcPath;
            string strWizZip;
            string strWizLangZip;
            string strCategory;
            VSVersionList eVersionList;
            string strPackageID;
            bool bPackageCommand;
            bool bCreatePath;
            bool bInstalled;
            bool bSingleZip;
            VSSetupInstance vsIns;
            List<VSSetupPackageReference> listPackages;

            bSuccess = true;
            bPackageCommand = false;

            // Only versions that BuildInstallVSList reports and the caller selected are used. An
            // empty intersection is logged, but the loops still run and simply match nothing.
            eVersionList = BuildInstallVSList() & eVSVersionList;

            if (eVersionList == 0)
            {
                Log.LogInfo("No Visual Studio selected on which to install");
            }

            // Maps each version to its handlers keyed by category, or by "All" in single-package
            // mode.
            vixResource = new Dictionary<VSVersion, Dictionary<string, VSIXHandlerV3>>();
            foreach (WizardInfo wizInfo in wizardInfos)
            {
                if (!wizInfo.m_bUninstallOnly)
                {
                    foreach (VSInfo vsInfo in m_vsInfo)
                    {
                        // Both tests require every bit of the version mask: the wizard must
                        // support the version and the version must be selected.
                        if (((wizInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask) &&
                            ((eVersionList & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask))
                        {
                            // Versions after VS2012 get templates through VSIX packages; older
                            // ones get files copied into the IDE folders.
                            bPackageCommand = vsInfo.m_eVersion > VSVersion.VS2012;
                            if (bPackageCommand)
                            {
                                if (!vixResource.TryGetValue(vsInfo.m_eVersion, out vixPackageList))
                                {
                                    vixPackageList = new Dictionary<string, VSIXHandlerV3>();
                                    vixResource.Add(vsInfo.m_eVersion, vixPackageList);
                                    // In multiple-package mode, an earlier combined "All" package
                                    // is removed once per version, the first time that version is
                                    // met, before per-category packages are built.
                                    if (bInstallMultipleVsixPkg)
                                    {
                                        strPackageID = GetCategoryPackageID(vsInfo.m_eVersion, m_strOnePkgName);
                                        vsIns = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(vsInfo.m_eVersion);
                                        listPackages = vsIns != null ? vsIns.Packages : new List<VSSetupPackageReference>();
                                        // The type is compared in lower case, so "VSIX" and "vsix"
                                        // both match.
                                        if (listPackages.Exists(p => p.Id == strPackageID && p.Type.ToLower() == "vsix"))
                                        {
                                            if (!ExecuteVSIXUninstallPackage(strPackageID, vsInfo.m_eVersion, true))
                                            {
                                                bSuccess = false;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                vixPackageList = null;
                            }

                            foreach (LangInfo langInfo in m_langInfo)
                            {
                                if ((wizInfo.m_eLanguages & langInfo.m_eLangMask) == langInfo.m_eLangMask)
                                {
                                    if (bPackageCommand)
                                    {
                                        strCategory = wizInfo.m_strCategory;

                                        // In single-package mode, an installed package for this
                                        // category is removed when the category is not a key yet,
                                        // and the template then goes into the combined "All"
                                        // handler.
                                        if (!bInstallMultipleVsixPkg)
                                        {
                                            if (!vixPackageList.ContainsKey(strCategory))
                                            {
                                                strPackageID = GetCategoryPackageID(vsInfo.m_eVersion, strCategory);
                                                vsIns = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(vsInfo.m_eVersion);
                                                listPackages = vsIns != null ? vsIns.Packages : new List<VSSetupPackageReference>();
                                                if (listPackages.Exists(p => p.Id == strPackageID && p.Type.ToLower() == "vsix"))
                                                {
                                                    if (!ExecuteVSIXUninstallPackage(strPackageID, vsInfo.m_eVersion, true))
                                                    {
                                                        bSuccess = false;
                                                    }
                                                }
                                            }
                                            strCategory = m_strOnePkgName;
                                        }

                                        // Handlers are created lazily, one per key. A failed
                                        // creation stores null, so the key is not retried and the
                                        // second pass sees the failure.
                                        if (!vixPackageList.TryGetValue(strCategory, out vixPackage))
                                        {
                                            vixPackage = CreateVSIXHandler(vsInfo.m_eVersion, strCategory);
                                            vixPackageList.Add(strCategory, vixPackage);
                                        }
                                    }
                                    else
                                    {
                                        vixPackage = null;
                                    }

                                    string strZipPath = ZipPath;
                                    // For example, zip name "Wiz_$vsversion$_$lang$.zip" with
                                    // VS2015 and WebCSharp gives Wiz_VS2015_CS.zip, looked up in
                                    // ZipPath.
                                    strWizLangZip = ReplaceZipTag(wizInfo.m_strZipFileName, vsInfo.m_eVersion, langInfo.m_eLang);
                                    strWizZip = strWizLangZip;
                                    strSrcPath = Path.Combine(strZipPath, strWizLangZip);
                                    // The source may be a single file or a folder of the same
                                    // name; folders are copied recursively in the non-package
                                    // path.
                                    bSingleZip = File.Exists(strSrcPath);
                                    bInstalled = Directory.Exists(strSrcPath);

                                    if (bSingleZip || bInstalled)
                                    {
                                        foreach (string strSubDir in wizInfo.m_arrSubDir)
                                        {
                                            // False only when the live destination folder is
                                            // missing and not created on demand; that gives a
                                            // warning, not a failure.
                                            if (!GetWizardDestinationPath(vsInfo.m_eVersion, langInfo.m_eLang, wizInfo.m_eWizardType, strSubDir, bPackageCommand, out bCreatePath, out strDestPath))
                                            {
                                                Log.LogWarning(string.Format("The wizard {0} for Visual Studio {1}: Directory not found '{2}'", strWizLangZip, vsInfo.m_eVersion.ToString(), strDestPath));
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    bool bSucced = true;

                                                    // In package mode the destination is the relative
                                                    // path inside the VSIX, and nothing is copied to
                                                    // disk here.
                                                    if (bPackageCommand)
                                                    {
                                                        if (wizInfo.m_eWizardType == WizardType.Project)
                                                        {
                                                            bSucced = vixPackage.AddProjectTemplateAsset(strSrcPath, strDestPath);
                                                        }
                                                        else if (wizInfo.m_eWizardType == WizardType.Item)
                                                        {
                                                            bSucced = vixPackage.AddItemTemplateAsset(strSrcPath, strDestPath);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The copied item keeps the expanded zip name, so
                                                        // UninstallWizards can rebuild the same path.
                                                        string strWizardDest = Path.Combine(strDestPath, strWizZip);

                                                        if (bSingleZip)
                                                        {
                                                            // Only '+' or '!' entries create the destination
                                                            // folder; other folders were checked for existence
                                                            // by GetWizardDestinationPath.
                                                            if (bCreatePath)
                                                            {
                                                                Directory.CreateDirectory(strDestPath);
                                                            }

                                                            if (SetupZoneIdentifier.SafeCopy(strSrcPath, strWizardDest, Log))
                                                            {
                                                                File.SetAttributes(strWizardDest, FileAttributes.Normal);
                                                            }
                                                            else
                                                            {
                                                                bSucced = false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            CopyDirectory(strSrcPath, strWizardDest);
                                                        }
                                                    }
                                                    if (bSucced)
                                                    {
                                                        Log.LogDiag(string.Format("Wizard file '{0}' has been installed in sub dir {1}", strWizZip, strSubDir));
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    Log.LogError(string.Format("Unable to install the wizard file {0} in the directory {1} - {2}", strWizZip, strDestPath, e.Message));
                                                    bSuccess = false;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Log.LogError(string.Format("The wizard file '{0}' doesn't exist in the directory '{1}'", strWizLangZip, strZipPath));
                                        bSuccess = false;
                                    }
                                }
                            }

                            // The registry file runs once per wizard and version, after all its
                            // languages, whatever the copy results were.
                            if ((wizInfo.m_strRegFileName != string.Empty) && !ExecuteReg(wizInfo.m_strRegFileName, vsInfo.m_eVersion))
                            {
                                bSuccess = false;
                            }
                        }
                    }
                }
            }

            foreach (VSInfo vsInfo in m_vsInfo)
            {
                if ((eVersionList & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                {
                    // The plumbing runs for every selected version, even one where no wizard was
                    // placed.
                    if (!InstallWizardsPlumbing(vsInfo.m_eVersion, bDebug, bNoRegistration))
                    {
                        bSuccess = false;
                    }

                    if (vixResource.TryGetValue(vsInfo.m_eVersion, out vixPackageList))
                    {
                        foreach (VSIXHandlerV3 package in vixPackageList.Values)
                        {
                            // A null handler means CreateVSIXHandler failed for that key.
                            if (package == null)
                            {
                                bSuccess = false;
                                continue;
                            }
                            // Close is called before the package file is handed to the installer,
                            // and the using block disposes the handler afterward.
                            using (package)
                            {
                                package.Close();
                                if (!ExecuteVSIXInstallPackage(package, vsInfo.m_eVersion))
                                {
                                    bSuccess = false;
                                }
                            }
                        }
                    }
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Removes the connector and, unless registration is suppressed, runs the same
        /// /installvstemplates devenv switch as the install path; either failure makes the result
        /// false.
        /// </summary>
        private bool UninstallWizardsPlumbing(VSVersion eVersion, bool bNoRegistration)
        {
            bool bSuccess = UninstallVSNetConnector(eVersion);

            if (!bNoRegistration)
            {
                int nResult = ExecuteDevEnv(eVersion, "/installvstemplates");

                if (nResult != 0)
                {
                    Log.LogError(eVersion.ToString() + ": Unable to unregister the old wizards");
                    bSuccess = false;
                }
                else
                {
                    Log.LogInfo(eVersion.ToString() + ": The old wizards have been unregistred");
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Deletes copied wizard files for pre-VSIX versions and collects VSIX package IDs for
        /// newer ones, then runs the plumbing only where files were deleted and uninstalls the
        /// collected packages. Unlike install, uninstall-only wizards are processed too.
        /// </summary>
        public bool UninstallWizards(WizardInfo[] wizardInfos, bool bNoRegistration, VSVersionList eVSVersionList, bool bOnlyOneVsixPkg)
        {
            bool bSuccess = true;

            Dictionary<VSVersion, Dictionary<string, string>> vixPackageID = new Dictionary<VSVersion, Dictionary<string, string>>();
            Dictionary<string, string> vixPackage;

            string strDestPath;
            string strWizLangZip;
            string strWizardDest;
            string strCategory;

            VSVersionList eVersionList;
            // Bit mask of versions where at least one wizard file was actually deleted.
            VSVersionList uninstalledWizVS = 0;

            bool bPackageCommand;

            eVersionList = BuildInstallVSList() & eVSVersionList;

            if (eVersionList == 0)
            {
                Log.LogInfo("No Visual Studio selected on which to uninstall");
            }

            vixPackageID = new Dictionary<VSVersion, Dictionary<string, string>>();
            foreach (WizardInfo wizInfo in wizardInfos)
            {
                foreach (VSInfo vsInfo in m_vsInfo)
                {
                    if (((wizInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask) &&
                        ((eVersionList & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask))
                    {
                        bPackageCommand = vsInfo.m_eVersion > VSVersion.VS2012;
                        if (bPackageCommand)
                        {
                            if (!vixPackageID.TryGetValue(vsInfo.m_eVersion, out vixPackage))
                            {
                                // Each package-based version always includes the combined "All"
                                // ID, so the combined package is removed whichever mode installed
                                // it.
                                vixPackage = new Dictionary<string, string>() { { m_strOnePkgName, GetCategoryPackageID(vsInfo.m_eVersion, m_strOnePkgName) } };
                                vixPackageID.Add(vsInfo.m_eVersion, vixPackage);
                            }
                        }
                        else
                        {
                            vixPackage = null;
                        }

                        foreach (LangInfo langInfo in m_langInfo)
                        {
                            if ((wizInfo.m_eLanguages & langInfo.m_eLangMask) == langInfo.m_eLangMask)
                            {
                                if (bPackageCommand)
                                {
                                    strCategory = wizInfo.m_strCategory;
                                    // Each category's ID is added once per version; repeated
                                    // wizards of a category only hit ContainsKey.
                                    if (!vixPackage.ContainsKey(strCategory))
                                    {
                                        vixPackage.Add(strCategory, GetCategoryPackageID(vsInfo.m_eVersion, strCategory));
                                    }
                                }
                                else
                                {
                                    strWizLangZip = ReplaceZipTag(wizInfo.m_strZipFileName, vsInfo.m_eVersion, langInfo.m_eLang);
                                    foreach (string strSubDir in wizInfo.m_arrSubDir)
                                    {
                                        bool bSuccessIfInexistent;

                                        // The out argument receives the create-path flag, not a
                                        // success value; only the return value decides. A missing
                                        // destination folder is skipped without a message.
                                        if (GetWizardDestinationPath(vsInfo.m_eVersion, langInfo.m_eLang, wizInfo.m_eWizardType, strSubDir, false, out bSuccessIfInexistent, out strDestPath))
                                        {
                                            strWizardDest = Path.Combine(strDestPath, strWizLangZip);
                                            try
                                            {
                                                // Only an existing file at the expanded name is
                                                // deleted; a missing one is logged at diagnostic
                                                // level and does not count as failure.
                                                if (File.Exists(strWizardDest))
                                                {
                                                    File.Delete(strWizardDest);
                                                    uninstalledWizVS |= vsInfo.m_eVersionMask;
                                                }
                                                else
                                                {
                                                    Log.LogDiag("Wizard '" + strWizLangZip + "' not found.");
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                Log.LogError("Unable to delete the wizard file '" + strWizardDest + "' -" + e.Message);
                                                bSuccess = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The unregistry file runs once per wizard and matching version,
                        // regardless of the deletion results.
                        if ((wizInfo.m_strUnregFileName != string.Empty) && !ExecuteReg(wizInfo.m_strUnregFileName, vsInfo.m_eVersion))
                        {
                            bSuccess = false;
                        }
                    }
                }
            }

            // Plumbing is limited to versions in uninstalledWizVS, so devenv is not run where
            // nothing changed.
            foreach (VSInfo vsInfo in m_vsInfo)
            {
                if (((uninstalledWizVS & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask) &&
                    !UninstallWizardsPlumbing(vsInfo.m_eVersion, bNoRegistration))
                {
                    bSuccess = false;
                }
            }

            foreach (VSVersion vsVersion in vixPackageID.Keys)
            {
                vixPackage = vixPackageID[vsVersion];
                foreach (string strPackageID in vixPackage.Values)
                {
                    // A false result counts as failure only if the package is still reported as
                    // installed afterwards; IDs that were never installed are ignored.
                    if (!ExecuteVSIXUninstallPackage(strPackageID, vsVersion, false))
                    {
                        VSSetupInstance vsIns = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(vsVersion);
                        if (vsIns != null && vsIns.IsPackageInstalled(strPackageID))
                        {
                            bSuccess = false;
                        }
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Finds the package by ID with type vsix in this version's setup instance and runs the
        /// VSIX uninstall command for that instance. It returns true only when the command returned
        /// 0; a missing instance or package, or any other status, gives false, with messages
        /// suppressed by bSilent only for the success and not-installed cases.
        /// </summary>
        private bool ExecuteVSIXUninstallPackage(string strPackageID, VSVersion eVersion, bool bSilent)
        {
            int nResult;
            VSSetupInstance vsIns;
            VSSetupPackageReference package = null;
            bool bUninstalled = false;

            vsIns = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(eVersion);
            if (vsIns != null)
            {
                List<VSSetupPackageReference> listPackages = vsIns.Packages;
                package = listPackages.Find(p => p.Id == strPackageID && p.Type.ToLower() == "vsix");
                if (package != null)
                {
                    // Status 3001 is retried with doubling waits: after attempts one to four it
                    // sleeps 2, 4, 8 and 16 seconds, and nWait then reaches 32000, so there are at
                    // most four attempts and 30 seconds of waiting. Other non-zero statuses end
                    // the loop at once.
                    int nWait = 2000;
                    do
                    {
                        nResult = ExecuteVSIXCommand(eVersion, string.Format("/uninstall:\"{0}\" /instanceIds:{1} /admin /quiet", strPackageID, vsIns.InstanceId));
                        if (nResult != 0)
                        {
                            if (nResult == 3001)
                            {
                                Log.LogWarning(string.Format("{0}: Unable to uninstall the package {1}. Please close your Visual Studio. Status = {2} [Rep++ V{3}]", eVersion.ToString(), strPackageID, nResult.ToString(), m_arrAssemblyVersion[0]));
                                System.Threading.Thread.Sleep(nWait);
                                nWait *= 2;
                            }
                            else
                            {
                                Log.LogWarning(string.Format("{0}: Unable to uninstall the package {1}. Status = {2} [Rep++ V{3}]", eVersion.ToString(), strPackageID, nResult.ToString(), m_arrAssemblyVersion[0]));
                            }
                        }
                        else if (!bSilent)
                        {
                            Log.LogInfo(string.Format("{0}: The package {1} has been uninstalled", eVersion.ToString(), strPackageID));
                        }
                    }
                    while ((nResult == 3001) && (nWait <= 2000 * 8));

                    if (nResult == 0)
                    {
                        // Removing the entry from the instance's package list keeps later Exists
                        // checks in the same run from seeing the uninstalled package.
                        vsIns.Packages.Remove(package);
                        bUninstalled = true;
                    }
                }
                else if (!bSilent)
                {
                    Log.LogInfo(string.Format("{0}: Unable to uninstall the package {1} the package is not installed. [Rep++ V{2}]", eVersion.ToString(), strPackageID, m_arrAssemblyVersion[0]));
                }
            }
            else
            {
                Log.LogWarning(string.Format("{0}: No Visual Studio installation found to uninstall the package {1}. [Rep++ V{2}]", eVersion.ToString(), strPackageID, m_arrAssemblyVersion[0]));
            }
            return bUninstalled;
        }

        /// <summary>
        /// Installs a finished package into this version's setup instance. A package already
        /// present is uninstalled first, and if that fails the install is skipped and an error is
        /// logged. It returns false without a log line when no setup instance is found.
        /// </summary>
        private bool ExecuteVSIXInstallPackage(VSIXHandlerV3 vsixPackage, VSVersion eVersion)
        {
            int nResult = 0;
            bool bPresent;
            VSSetupInstance vsIns;
            string strCmd;
            int nWait;
            bool bInstalled = false;

            vsIns = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(eVersion);
            if (vsIns != null)
            {
                bPresent = vsIns.IsPackageInstalled(vsixPackage.PackageID);
                strCmd = string.Format("/instanceIds:{0} /admin /quiet \"{1}\"", vsIns.InstanceId, vsixPackage.PackageFileName);

                if (bPresent)
                {
                    bInstalled = ExecuteVSIXUninstallPackage(vsixPackage.PackageID, eVersion, true);
                }

                if (!bPresent || bInstalled)
                {
                    // Same retry as the uninstall path: status 3001 waits 2, 4, 8 and 16 seconds,
                    // for at most four attempts; any other status ends the loop.
                    nWait = 2000;
                    do
                    {
                        nResult = ExecuteVSIXCommand(eVersion, strCmd);
                        if (nResult == 3001)
                        {
                            Log.LogWarning(string.Format("{0}: Unable to install the package {1}. Please close your Visual Studio to perform installation. Status = {2} [Rep++ V{3}]", eVersion.ToString(), vsixPackage.PackageDisplayName, nResult.ToString(), m_arrAssemblyVersion[0]));
                            System.Threading.Thread.Sleep(nWait);
                            nWait *= 2;
                        }
                    }
                    while ((nResult == 3001) && (nWait <= 2000 * 8));
                    bInstalled = nResult == 0;
                }

                if (bInstalled)
                {
                    Log.LogInfo(string.Format("{0}: The package {1} has been installed", eVersion.ToString(), vsixPackage.PackageDisplayName));
                }
                else
                {
                    Log.LogError(string.Format("{0}: Unable to install the package {1}. Status = {2} [Rep++ V{3}]", eVersion.ToString(), vsixPackage.PackageDisplayName, nResult.ToString(), m_arrAssemblyVersion[0]));
                }
            }
            return bInstalled;
        }

        /// <summary>
        /// Removes the version and suffix tags, keeps the language tag and drops the extension. For
        /// example, "Wiz$vsversion$_$lang$$ver$.zip" with CSharp gives "Wiz_CS".
        /// </summary>
        private string GetPureZipName(string strZipName, WizardLanguage eLang)
        {
            string strPureZipName;
            string strLang = GetLangTag(eLang);

            strZipName = ReplaceZipTag(strZipName, "", strLang, "");
            strPureZipName = System.IO.Path.GetFileNameWithoutExtension(strZipName);
            return strPureZipName;
        }

        /// <summary>
        /// Only a space triggers quoting; other characters are left as they are.
        /// </summary>
        private string QuoteStringIfSpace(string str)
        {
            if (str.IndexOf(' ') != -1)
            {
                str = "\"" + str + "\"";
            }
            return str;
        }

        /// <summary>
        /// Produces the text between the makefile markers. The ALL:: target lists each zip to
        /// build; then, for each wizard, language tag and source folder, one rule has all its zip
        /// names as targets, every non-.scc source file plus the project output as dependencies,
        /// and one zip command per target. Languages that share a tag and versions that give the
        /// same zip name are emitted once.
        /// </summary>
        private string GenerateMakefilePart(WizardInfo[] arrWizInfo)
        {
            string strZipPath = ZipPath;
            string srcDir = Path.Combine(m_strBasePath, SrcPath);

            // The capacities are only initial sizes; both builders grow as needed.
            StringBuilder sbMakeFile = new StringBuilder(4096);
            StringBuilder sbZipFiles = new StringBuilder(3200 * 1024);

            string strZipSrcName;
            string strZipName;
            string strLang;
            string strSrcDir;
            string strFile;
            List<string> ltStrLang = new List<string>(2);
            List<string> ltStrZipSrcName = new List<string>();
            List<VSVersion> ltVSVersion = new List<VSVersion>();
            string[] arrFiles;
            int nCount;
            int nZipIndex;

            // AppendLine adds a second line break after the marker's own CRLF; the marker text
            // must match what UpdateMakeFile searches for.
            sbMakeFile.AppendLine("#STARTGENERATEDSECTION\r\n");
            sbMakeFile.AppendLine("# Generated at " + DateTime.Now.ToString());
            sbMakeFile.AppendLine("");
            sbMakeFile.AppendLine("ALL:: \\");
            foreach (WizardInfo wizInfo in arrWizInfo)
            {
                if (!wizInfo.m_bUninstallOnly)
                {
                    // The tag list is reset per wizard, so each wizard emits CS and VB at most
                    // once, while the zip name lists are reset for every language entry.
                    ltStrLang.Clear();
                    foreach (LangInfo langInfo in m_langInfo)
                    {
                        ltStrZipSrcName.Clear();
                        ltVSVersion.Clear();
                        if ((wizInfo.m_eLanguages & langInfo.m_eLangMask) == langInfo.m_eLangMask)
                        {
                            strLang = GetLangTag(langInfo.m_eLang);
                            if (strLang != null && !ltStrLang.Contains(strLang))
                            {
                                ltStrLang.Add(strLang);
                                foreach (VSInfo vsInfo in m_vsInfo)
                                {
                                    if ((wizInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                                    {
                                        // The version is the enum name, while the suffix becomes
                                        // the $(ZipSuffix) make macro, so make decides the suffix
                                        // rather than this process.
                                        strZipSrcName = ReplaceZipTag(wizInfo.m_strZipFileName, vsInfo.m_eVersion.ToString(), strLang, "$(ZipSuffix)");
                                        // Versions that expand to the same name are kept once,
                                        // with the first version. For example, a name without
                                        // $vsversion$ yields a single target for all versions.
                                        if (strZipSrcName != null && !ltStrZipSrcName.Contains(strZipSrcName))
                                        {
                                            ltStrZipSrcName.Add(strZipSrcName);
                                            ltVSVersion.Add(vsInfo.m_eVersion);
                                        }
                                    }
                                }

                                nCount = ltStrZipSrcName.Count;
                                nZipIndex = 0;
                                if (nCount != 0)
                                {
                                    StringBuilder sbGenZipCmd;
                                    // An explicit source directory gets the language tag expanded
                                    // and the version and suffix tags removed; otherwise the
                                    // folder name comes from the zip name.
                                    strZipSrcName = string.IsNullOrEmpty(wizInfo.m_strZipSourceDirectory) ? GetPureZipName(wizInfo.m_strZipFileName, langInfo.m_eLang) : ReplaceZipTag(wizInfo.m_strZipSourceDirectory, "", strLang, "");

                                    strSrcDir = Path.Combine(srcDir, strZipSrcName);
                                    // A missing source folder is skipped silently, so that
                                    // language gets no target or rule.
                                    if (Directory.Exists(strSrcDir))
                                    {
                                        sbGenZipCmd = new StringBuilder();
                                        foreach (string strDestinationZipName in ltStrZipSrcName)
                                        {
                                            // nCount counts down the targets. For two targets, the
                                            // first ends with " \" and the last with ": \", which
                                            // turns the list into one rule's target side.
                                            --nCount;
                                            sbMakeFile.AppendLine("    " + QuoteStringIfSpace("$(ZipDst)\\" + strDestinationZipName) + " \\");

                                            sbZipFiles.Append(QuoteStringIfSpace("$(ZipDst)\\" + strDestinationZipName));
                                            if (nCount != 0)
                                            {
                                                sbZipFiles.AppendLine(" \\");
                                            }
                                            else
                                            {
                                                sbZipFiles.AppendLine(": \\");
                                            }

                                            // One zip command per target, built from the
                                            // destination name, the source folder and that
                                            // target's version name, kept aligned with the targets
                                            // through nZipIndex.
                                            sbGenZipCmd.AppendLine("    sdzip " + QuoteStringIfSpace("-z$(ZipDst)\\" + strDestinationZipName) + " -q -r -cMappingConfig.xml -f_VS????,_" + ltVSVersion[nZipIndex].ToString() + " " + QuoteStringIfSpace("$(ZipSrc)\\" + strZipSrcName + "\\*.*"));
                                            nZipIndex++;
                                        }

                                        // nCount is set to the number of non-.scc files, so the
                                        // second loop can tell which dependency is last. For
                                        // example, three files with one .scc give nCount 2.
                                        arrFiles = Directory.GetFiles(strSrcDir, "*.*", System.IO.SearchOption.AllDirectories);
                                        nCount = arrFiles.Length;
                                        foreach (string strTmp in arrFiles)
                                        {
                                            if (strTmp.EndsWith(".scc", StringComparison.OrdinalIgnoreCase))
                                            {
                                                nCount--;
                                            }
                                        }

                                        foreach (string strFullPath in arrFiles)
                                        {
                                            if (!strFullPath.EndsWith(".scc", StringComparison.OrdinalIgnoreCase))
                                            {
                                                nCount--;
                                                // Paths are made relative to srcDir by cutting its
                                                // length plus the separator, then prefixed with
                                                // $(ZipSrc).
                                                strFile = strFullPath.Substring(srcDir.Length + 1);
                                                sbZipFiles.Append("    " + QuoteStringIfSpace("$(ZipSrc)\\" + strFile));
                                                if (nCount != 0)
                                                {
                                                    sbZipFiles.AppendLine(" \\");
                                                }
                                                else
                                                {
                                                    // After the last source file, the project output is
                                                    // added as a final dependency, so the zips are
                                                    // rebuilt when it changes.
                                                    sbZipFiles.AppendLine(" \\");
                                                    sbZipFiles.AppendLine("    $(BinDir)\\$(CompleteProjName)$(ProjExt)");
                                                }
                                            }
                                        }

                                        // The commands follow the dependency lines, and a blank
                                        // line ends the rule.
                                        sbZipFiles.Append(sbGenZipCmd);
                                        sbZipFiles.AppendLine("");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            sbMakeFile.AppendLine("\r\n");
            sbMakeFile.Append(sbZipFiles.ToString());
            // The end marker has no trailing line break; UpdateMakeFile keeps the file's own break
            // after the old marker.
            sbMakeFile.Append("\r\n#ENDGENERATEDSECTION");
            return sbMakeFile.ToString();
        }

        /// <summary>
        /// Replaces the section from the start marker through the end marker with freshly generated
        /// text. It returns true only after a successful write; a read error or a missing marker is
        /// logged and the file is left unchanged.
        /// </summary>
        public bool UpdateMakeFile(string strFileName, WizardInfo[] arrWizInfo)
        {
            bool bSuccess = false;
            string strGeneratedPart = this.GenerateMakefilePart(arrWizInfo);
            string strFileContent;
            int nPos1;
            int nPos2;

            try
            {
                strFileContent = File.ReadAllText(strFileName);
            }
            catch (Exception e)
            {
                Log.LogError("Error reading the file '" + strFileName + "' - " + e.Message);
                strFileContent = null;
            }

            if (strFileContent != null)
            {
                // Both markers are searched with CRLF endings, so a file with LF-only line endings
                // is reported as missing the tag.
                nPos1 = strFileContent.IndexOf("#STARTGENERATEDSECTION\r\n");
                if (nPos1 == -1)
                {
                    Log.LogError("The file '" + strFileName + "' doesn't contains the '#STARTGENERATEDSECTION' tag");
                }
                else
                {
                    nPos2 = strFileContent.IndexOf("#ENDGENERATEDSECTION\r\n");
                    if (nPos2 == -1)
                    {
                        Log.LogError("The file '" + strFileName + "' doesn't contains the '#ENDGENERATEDSECTION' tag");
                    }
                    else
                    {
                        // The old start marker is replaced along with the section, because nPos1
                        // points at the marker itself. The text kept after the old end marker
                        // starts with its CRLF, because only the marker's length is skipped.
                        strFileContent = strFileContent.Substring(0, nPos1) + strGeneratedPart + strFileContent.Substring(nPos2 + "#ENDGENERATEDSECTION".Length);
                        try
                        {
                            File.WriteAllText(strFileName, strFileContent);
                            bSuccess = true;
                        }
                        catch (Exception e)
                        {
                            Log.LogError("Error writing to the file '" + strFileName + "' - " + e.Message);
                        }
                    }
                }
            }
            return bSuccess;
        }
    }
}
