/*
 * Installs and removes Visual Studio project and item templates described by an XML wizard list,
 * and regenerates the makefile section that zips their sources. ParseWizardXmlDoc turns the XML
 * into WizardInfo records. InstallWizards, UninstallWizards and UpdateMakeFile then walk those
 * records for every selected Visual Studio version and every language bit set on the wizard.
 * Versions whose enum value is above VS2013 get their templates packed into VSIX packages, either
 * one per category or a single All package, which are installed only after every wizard has been
 * added. Older versions get files copied straight under Common7\IDE. Per-version plumbing (a
 * connector assembly and a devenv template registration) runs after the per-wizard pass, and
 * optional .reg files are imported per wizard and version with $vsversion$ and $vspath$
 * substituted.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using System.Text;
using Newtonsoft.Json;

namespace setup
{
	/// <summary>
	/// Declares no instance fields of its own; every method works from inherited members: the
	/// version table m_vsInfo, ZipPath, Log and the assembly version array.
	/// </summary>
	public class SetupWizard : SetupBase
	{
		/// <summary>
		/// Tag replaced by the VSVersion enum name (its ToString) in zip file names, in registry
		/// file paths and in the text of .reg files.
		/// </summary>
		private const string m_strVsVersionTag = "$vsversion$";
		/// <summary>
		/// Tag replaced by the Visual Studio base path: in .reg text with backslashes doubled, and
		/// in '!'-prefixed subdirectories by GetWizardDestinationPath.
		/// </summary>
		private const string m_strVsPathTag = "$vspath$";
        /// <summary>
        /// Category name of the single combined VSIX package; it also goes into that package's ID,
        /// so install and uninstall look up the same package.
        /// </summary>
        private const string m_strOnePkgName = "All";

		/// <summary>
		/// One concrete language, used to pick the language folder and the CS or VB file tag; None
		/// has no folder and makes GetWizardDestinationPath throw.
		/// </summary>
		public enum WizardLanguage
		{
			None = 0,
			CSharp,
			VisualBasic,
			WebCSharp,
			WebVisualBasic
		}
		/// <summary>
		/// Bit set of the languages a wizard ships in; each value is a distinct power of two so
		/// they combine, e.g. 5 means CSharp and WebCSharp.
		/// </summary>
		[Flags]
		public enum WizardLanguageList
		{
			CSharp = 1,
			VisualBasic = 2,
			WebCSharp = 4,
			WebVisualBasic = 8,
		}
        /// <summary>
        /// Picks ProjectTemplates or ItemTemplates as the top folder and, for VSIX targets, which
        /// kind of asset is added; None makes GetWizardDestinationPath throw.
        /// </summary>
        public enum WizardType
        {
            None = 0,
            Project,
            Item
        }
		/// <summary>
		/// Pairs one bit of WizardLanguageList with its matching WizardLanguage, so loops can test
		/// a wizard's mask and then work with the single language.
		/// </summary>
		public class LangInfo
		{
			public WizardLanguageList	m_eLangMask;
			public WizardLanguage		m_eLang;
		}

		/// <summary>
		/// One wizard entry as read by ParseWizardXmlDoc; the install, uninstall and makefile code
		/// read its fields directly.
		/// </summary>
		public class WizardInfo
		{
			/// <summary>
			/// File or directory name relative to ZipPath; it may contain the $vsversion$, $lang$
			/// and $ver$ tags that ReplaceZipTag fills in.
			/// </summary>
			public string				m_strZipFileName;
            /// <summary>
            /// Optional source folder name for the makefile; when empty, GetPureZipName derives the
            /// folder from the zip file name.
            /// </summary>
            public string               m_strZipSourceDirectory;
			public VSVersionList		m_eSupportedVersion;
			/// <summary>
			/// Both registry names are empty strings when the XML left RegistryFileNames blank, and
			/// install and uninstall then skip the import.
			/// </summary>
			public string				m_strRegFileName;
			public string				m_strUnregFileName;
			/// <summary>
			/// Entries with this flag are skipped by InstallWizards and GenerateMakefilePart, but
			/// UninstallWizards still processes them.
			/// </summary>
			public bool					m_bUninstallOnly;
			public WizardLanguageList	m_eLanguages;
			/// <summary>
			/// Destination subdirectories from the ';'-separated SubDirectory value. An empty value
			/// gives one empty entry, which means the language folder itself. A leading '+' or '!'
			/// is read by GetWizardDestinationPath.
			/// </summary>
			public string[]				m_arrSubDir;
            public WizardType           m_eWizardType;
            /// <summary>
            /// Groups templates into VSIX packages on versions above VS2013 and becomes part of the
            /// package ID.
            /// </summary>
            public string               m_strCategory;
            public WizardInfo(string strZipFileName, string strZipSourceDirectory, VSVersionList eSupportedVersion, string strRegFileName, string strUnregFileName, bool bUninstallOnly, WizardLanguageList eLanguages, string[] arrSubDir, WizardType eWizardType, string strCategory)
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
		/// Order matters: loops visit CSharp, VisualBasic, WebCSharp and WebVisualBasic in this
		/// order, so in GenerateMakefilePart CSharp claims the CS tag before WebCSharp does, and
		/// VisualBasic claims VB before WebVisualBasic does.
		/// </summary>
		public static LangInfo[] m_langInfo = new LangInfo[]
												{
													new LangInfo() { m_eLangMask = WizardLanguageList.CSharp, m_eLang = WizardLanguage.CSharp },
													new LangInfo() { m_eLangMask = WizardLanguageList.VisualBasic, m_eLang = WizardLanguage.VisualBasic },
													new LangInfo() { m_eLangMask = WizardLanguageList.WebCSharp, m_eLang = WizardLanguage.WebCSharp },
													new LangInfo() { m_eLangMask = WizardLanguageList.WebVisualBasic, m_eLang = WizardLanguage.WebVisualBasic },
												};

        public SetupWizard(ILog log, string strBasePath, int[] arrAssemblyVersion)
			: base(log, strBasePath, arrAssemblyVersion)
		{
		}

		/// <summary>
		/// Builds one WizardInfo per child element of nodeWizardInfo and skips nodes that are not
		/// elements. As soon as any element fails, it returns null instead of a partial array, and
		/// the error is logged with strErrorPrefix in front.
		/// </summary>
		public WizardInfo[] ParseWizardXmlDoc(XmlNode nodeWizardInfo, string strErrorPrefix)
		{
			WizardInfo[] arrInfos = null;
			List<WizardInfo> lstInfos = new List<WizardInfo>();

			foreach (XmlNode node in nodeWizardInfo.ChildNodes)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				XmlElement elt = (XmlElement)node;

				string strZipFile;
                string strZipSourceDirectory;
                VSVersionList eSupportedVersion;
                string strRegFileNames;
				string strRegFile;
				string strUnregFile;
				bool bUninstallOnly;
				WizardLanguageList eLanguages;
				string strError;
				string strSubDirs;
                WizardType eWizardType;
                string strCategory;
                string[] arrTemp;

				// The && chain stops at the first field that fails to parse, so strError holds
				// that field's message and the later out values are never read.
				if (	Utility.ParseXmlString(elt, "WizardFileName", false, out strZipFile, out strError)
                    &&	Utility.ParseXmlString(elt, "ZipSourceDirectory", true, out strZipSourceDirectory, out strError)
                    &&	Utility.ParseXmlEnum<VSVersionList>(elt, "SupportedVersion", out eSupportedVersion, out strError)
					&&	Utility.ParseXmlString(elt, "RegistryFileNames", true, out strRegFileNames, out strError)
					&&	Utility.ParseXmlBool(elt, "UninstallOnly", out bUninstallOnly, out strError)
					&&	Utility.ParseXmlEnum<WizardLanguageList>(elt, "Languages", out eLanguages, out strError)
					&&	Utility.ParseXmlString(elt, "SubDirectory", true, out strSubDirs, out strError)
                    &&	Utility.ParseXmlEnum<WizardType>(elt, "WizardType", out eWizardType, out strError)
                    &&  Utility.ParseXmlString(elt, "Category", true, out strCategory, out strError)
                    )
				{
					// A blank or whitespace-only value means no registry import on either install
					// or uninstall.
					if (strRegFileNames.Trim() == string.Empty)
					{
						strRegFile = "";
						strUnregFile = "";
					}
					else
					{
						// Example: "wiz.reg,unwiz.reg" gives reg file wiz.reg and unreg file
						// unwiz.reg; a single name or three names fails the whole parse. Neither
						// part is trimmed.
						arrTemp = strRegFileNames.Split(new char[] { ',' });
						if (arrTemp.Length != 2)
						{
							Log.LogError(strErrorPrefix + "Bad RegistryFileNames specification. Must be empty or two file names separated by a ','");
							lstInfos = null;
							break;
						}
						strRegFile = arrTemp[0];
						strUnregFile = arrTemp[1];
					}
					// SubDirectory is split on ';', so "+Extra;Data" gives two destinations for
					// each language of this wizard.
					lstInfos.Add(new WizardInfo(	strZipFile,
                                                    strZipSourceDirectory,
                                                    eSupportedVersion,
													strRegFile,
													strUnregFile,
													bUninstallOnly,
													eLanguages,
                                                    strSubDirs.Split(new char[] { ';' }),
                                                    eWizardType,
                                                    strCategory
												)
								);
				}
				else
				{
					Log.LogError(strErrorPrefix + strError);
					lstInfos = null;
					break;
				}
			}

			arrInfos = lstInfos == null ? null : lstInfos.ToArray();
			return arrInfos;
		}

		/// <summary>
		/// Builds where a template goes for one version, language, wizard type and subdirectory
		/// entry. Normal installs start from the VS base path plus Common7\IDE. With bBuildPackage
		/// the path starts empty, so the result is relative (e.g. ProjectTemplates\CSharp) and is
		/// used as a VSIX asset location. bCreatePath reports a '+' or '!' prefix. The method
		/// returns false only for a normal install whose final directory is missing and was not
		/// flagged for creation.
		/// </summary>
		public bool GetWizardDestinationPath(VSVersion eVersion, WizardLanguage eLanguage, WizardType eWizardType, string strSubDir, bool bBuildPackage, out bool bCreatePath, out string strDestPath)
		{
            string strWizTypeDir;
			string	strLangDir;
			string	strVSBasePath;
			bool	bForce = false;
			bool	bOK = true;

            // assume everything is fine
			bCreatePath = false;

            // create the base wizard path (..\Common7\IDE)
            if (bBuildPackage)
            {
                strVSBasePath = "";
                strDestPath = "";
            }
            else
            {
                // GetVStudioBasePath may return null; strDestPath then stays null and all of the
                // path building below is skipped.
                strVSBasePath = GetVStudioBasePath(eVersion);
                strDestPath = strVSBasePath == null ? null : Path.Combine(strVSBasePath, @"Common7\IDE");
            }

			// get the language path
			if (strDestPath != null)
			{
                // Get the language sub dir
				switch (eLanguage)
				{
				case WizardLanguage.CSharp:
					strLangDir = "CSharp";
					break;
				case WizardLanguage.VisualBasic:
					strLangDir = "VisualBasic";
					break;
				case WizardLanguage.WebCSharp:
					strLangDir = @"Web\CSharp";
					break;
				case WizardLanguage.WebVisualBasic:
					strLangDir = @"Web\VisualBasic";
					break;
				default:
					throw new ArgumentException("Bad language type", "eLanguage");
				}

                // Get the top directory for the wizard type
                switch (eWizardType)
                {
                case WizardType.Project:
                    strWizTypeDir = "ProjectTemplates";
                    break;
                case WizardType.Item:
                    strWizTypeDir = "ItemTemplates";
                    break;
                default:
                    throw new ArgumentException("Bad wizard type", "eWizardType");
                }

                // Append to the wizard type dir and language dir
				strDestPath = Path.Combine(strDestPath, strWizTypeDir);
				if (strLangDir != "")
				{
					strDestPath = Path.Combine(strDestPath, strLangDir);
				}

                // Append the optional subdir
				if (strSubDir != "")
				{
					// '+Sub' appends Sub under the language folder and lets the caller create it.
					// '!path' replaces the whole destination with path after $vspath$
					// substitution, e.g. '!$vspath$\Extra' becomes the VS base path followed by
					// \Extra.
					if (strSubDir[0] == '+')
					{
						strSubDir = strSubDir.Substring(1);
						bCreatePath = true;
					}
					else if (strSubDir[0] == '!')
					{
						strSubDir = strSubDir.Substring(1);
						bForce = true;
						bCreatePath = true;
					}
                    if (bForce)
                    {
                        // With bBuildPackage the base path is the empty string, so the $vspath$
                        // tag is simply removed.
                        strDestPath = strSubDir.Replace(m_strVsPathTag, strVSBasePath);
                    }
                    else
                    {
                        strDestPath = Path.Combine(strDestPath, strSubDir);
                    }
				}

				// Existence is checked only for real installs without a create flag;
				// package-relative paths and flagged paths are returned unchecked.
				if (!bBuildPackage && !bCreatePath && !Directory.Exists(strDestPath))
				{
					bOK = false;
				}
			}
			return bOK;
		}

		/// <summary>
		/// Deletes the connector assembly from PublicAssemblies for one version. When that version
		/// has no base path, nothing is done and true is returned. File.Delete does not throw for a
		/// missing file, so a connector that is already gone still counts as success.
		/// </summary>
		private bool UninstallVSNetConnector(VSVersion eVersion)
		{
			bool			bOk = true;
			NetFrameworkVersion eFWVersion;
            string          strVSIdePath;

            eFWVersion = GetFWVersion(eVersion);
            strVSIdePath = GetVStudioBasePath(eVersion);
            if (strVSIdePath != null)
			{ 
                // DllSuffix2 makes the file name version-specific; InstallVSNetConnector builds
                // the same name, so both methods act on one file.
                string strFile = "DalteRia.Wizard.VSNetConnector" + DllSuffix2 + ".dll";
				strVSIdePath = Path.Combine(strVSIdePath, @"Common7\IDE\PublicAssemblies\" + strFile);
				try
				{
					File.Delete(strVSIdePath);
					Log.LogDiag("Connector uninstalled for " + eVersion.ToString());
				}
				catch (Exception ex)
				{
 					Log.LogError("Error uninstalling the connector for " + eVersion.ToString() + " - " + ex.Message);
					bOk = false;
				}
			}
			return bOk;
		}

		/// <summary>
		/// Copies the connector assembly into PublicAssemblies from the private folder chosen by
		/// the version's framework and by bDebug. A version with no base path is skipped and counts
		/// as success.
		/// </summary>
		private bool InstallVSNetConnector(VSVersion eVersion, bool bDebug)
		{
			bool					bOk = true;
			NetFrameworkVersion		eFWVersion;
            string                  strVSIdePath;
            string                  strSrc;

			eFWVersion = GetFWVersion(eVersion);

            strVSIdePath = GetVStudioBasePath(eVersion);
            if (strVSIdePath != null)
            { 
                string	strPvtPath;
                string strFile = "DalteRia.Wizard.VSNetConnector" + DllSuffix2 + ".dll"; 
				strVSIdePath = Path.Combine(strVSIdePath, @"Common7\IDE\PublicAssemblies\" + strFile);

				strPvtPath = GetDalteRiaPrivatePath(eFWVersion, bDebug);
				strSrc = Path.Combine(strPvtPath, strFile);
				try
				{
                    if (SetupZoneIdentifier.SafeCopy(strSrc, strVSIdePath, Log))
                    {
                        // Sets the copy's attributes to Normal, which clears any read-only flag;
                        // File.Delete refuses read-only files, and UninstallVSNetConnector later
                        // deletes this file.
                        File.SetAttributes(strVSIdePath, FileAttributes.Normal);
                        Log.LogDiag("Connector installed for " + eVersion.ToString());
                    }
				}
				catch (Exception ex)
				{
 					Log.LogError("Error installing the connector for " + eVersion.ToString() + " - " + ex.Message);
					bOk = false;
				}
			}
			return bOk;
		}

        /// <summary>
        /// Maps the plain and web flavours of a language to the same two-letter tag, CS or VB, used
        /// for $lang$. None gives null, and ReplaceZipTag then removes the tag.
        /// </summary>
        protected string GetLangTag(WizardLanguage eWizLang)
		{
			string				strLang;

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
        /// Fills the three file-name tags. Example: "Wiz$lang$_$vsversion$$ver$.zip" with "VS2013",
        /// "CS" and an empty suffix gives "WizCS_VS2013.zip". A null replacement value removes the
        /// tag.
        /// </summary>
        private string ReplaceZipTag(string strFileName, string strVersion, string strLang, string strSuffix)
        {
            string strFileNameNew = strFileName.Replace(m_strVsVersionTag, strVersion);
			strFileNameNew = strFileNameNew.Replace("$lang$", strLang);
            strFileNameNew = strFileNameNew.Replace("$ver$", strSuffix);

            return strFileNameNew;
		}

		/// <summary>
		/// Install-time form: the version tag gets the enum name and $ver$ gets DllSuffix2, so
		/// install and uninstall compute the same file name.
		/// </summary>
		protected string ReplaceZipTag(string strFileName, VSVersion eVersion, WizardLanguage eWizLang)
		{
			string				strLang;
			string				strVersion;
            string              strFileNameNew;

            strLang = GetLangTag(eWizLang);
			strVersion = eVersion.ToString();
            strFileNameNew = ReplaceZipTag(strFileName, strVersion, strLang, DllSuffix2);
            return strFileNameNew;
		}

		/// <summary>
		/// Imports one .reg file for a version. A relative name is resolved under ZipPath after
		/// $vsversion$ is filled in. The file is imported through a temporary copy with its tags
		/// expanded, and success means the base ExecuteReg returned 0.
		/// </summary>
		private bool ExecuteReg(string strRegFile, VSVersion eVersion)
		{
			bool	bOk = true;

			strRegFile = strRegFile.Replace(m_strVsVersionTag, eVersion.ToString());
			if (!Path.IsPathRooted(strRegFile))
			{
				string strVSIdePath = ZipPath;
				strRegFile = Path.Combine(strVSIdePath, strRegFile);
			}
			try
			{
				// Once CreateTempRegFile returns, strRegFile names the temporary copy, so the
				// finally block removes that copy whether or not the import succeeded.
				strRegFile = CreateTempRegFile(strRegFile, eVersion);
				bOk = ExecuteReg(strRegFile) == 0;
			}
			finally
			{
				File.Delete(strRegFile);
			}
			return bOk;
		}

		/// <summary>
		/// Writes a temporary .reg file with $vsversion$ and $vspath$ expanded and returns its
		/// path; ExecuteReg deletes it.
		/// </summary>
		private string CreateTempRegFile(string strRegFile, VSVersion eVersion)
		{
			string strTempRegFile = Path.GetTempFileName();
			// The temp name's .tmp extension is swapped for .reg, so the importer is handed a file
			// with a .reg extension.
			strTempRegFile = strTempRegFile.Replace(".tmp", ".reg");
			string strContent = File.ReadAllText(strRegFile);
			strContent = strContent
				.Replace(m_strVsVersionTag, eVersion.ToString())
				.Replace(m_strVsPathTag, GetVStudioBasePath(eVersion).Replace(@"\", @"\\"));
			File.WriteAllText(strTempRegFile, strContent);
			return strTempRegFile;
		}

		/// <summary>
		/// Per-version step that runs once after all wizards are placed. It first installs the
		/// connector, then, unless bNoRegistration is set, runs devenv /installvstemplates. A
		/// non-zero exit code fails the result but does not undo the connector copy.
		/// </summary>
		public bool InstallWizardsPlumbing(VSVersion eVersion, bool bDebug, bool bNoRegistration)
		{
			bool bOk = InstallVSNetConnector(eVersion, bDebug);

			if (!bNoRegistration)
			{
				int		nRet;

				nRet = ExecuteDevEnv(eVersion, "/installvstemplates");
				if (nRet != 0)
				{
					Log.LogError(eVersion.ToString() + ": Unable to register the new wizards");
					bOk = false;
				}
                else
                {
					Log.LogInfo(eVersion.ToString() + ": The new wizards have been registred");
                }
            }
			return bOk;
		}

        /// <summary>
        /// Recursively mirrors sourceDir into targetDir and creates folders as needed. Each file
        /// that SafeCopy reports as copied gets Normal attributes; files that fail are passed over
        /// and do not change the caller's result.
        /// </summary>
        private void CopyDirectory(string sourceDir, string targetDir)
        {
            Directory.CreateDirectory(targetDir);
            foreach (string file in Directory.GetFiles(sourceDir))
            {
                var destFilename = Path.Combine(targetDir, Path.GetFileName(file));
                if (SetupZoneIdentifier.SafeCopy(file, destFilename, Log))
                {
                    File.SetAttributes(destFilename, FileAttributes.Normal);
                }
            }
            foreach (string subDir in Directory.GetDirectories(sourceDir))
            {
                CopyDirectory(subDir, Path.Combine(targetDir, Path.GetFileName(subDir)));
            }
        }

        /// <summary>
        /// Builds the VSIX package ID from the major assembly version, the category and the Visual
        /// Studio version number; e.g. major 5 and category All give an ID containing V5, All and
        /// that number between the fixed prefix and the .Templates suffix. Install and uninstall
        /// both call this method, so their IDs always match.
        /// </summary>
        private string GetCategoryPackageID(VSVersion eVersion, string strCategory)
        {
            var strPackageID = $"Rep.V{m_arrAssemblyVersion[0]}.{strCategory}.{SetupBase.GetVStudioVerNumber(eVersion)}.Templates";
            return strPackageID;
        }

        /// <summary>
        /// Makes a temp VSIX from DalteRiaTemplate.vsix and names it for one category. Returns null
        /// when the template file is missing or any step throws.
        /// </summary>
        private VSIXHandlerV3 CreateVSIXHandler(VSVersion eVersion, string strCategory)
        {
            VSIXHandlerV3	vsix = null;
            string			strVSIdePath;
			string			strZipFile;

			strVSIdePath = ZipPath;
			strZipFile = Path.Combine(strVSIdePath, "DalteRiaTemplate.vsix");

			if (!File.Exists(strZipFile))
			{
				Log.LogError("Cannot find the '" + strZipFile + "' file. Cannot register template");
			}
			else
			{ 
				try
				{
                    string  strVersionNFixed;
                    string  strPackageDisplayName;

					// The package version uses only the major assembly number, e.g. major 5 gives
					// "5.0"; the display name and the description are the same string.
					strVersionNFixed = $"{m_arrAssemblyVersion[0]}.0";
					vsix = VSIXHandlerV3.CreateTmpFromTemplate(strZipFile, eVersion);

                    strPackageDisplayName = $"Rep++ V{strVersionNFixed} {strCategory} Templates";
					vsix.PackageDisplayName = strPackageDisplayName;
					vsix.PackageDescription = strPackageDisplayName; 
					vsix.PackageVersion = strVersionNFixed;
					vsix.PackageID = GetCategoryPackageID(eVersion, strCategory);
				}
				catch (Exception ex)
				{
					Log.LogError("Error creating the vsix handler - " + ex.Message);
					vsix = null;
				}
			}
			return vsix;
		}

        /// <summary>
        /// Works in two passes. The first pass walks every wizard not marked uninstall-only, then
        /// every selected and supported version, then every language bit: versions above VS2013 get
        /// the template added to a VSIX handler held in dicVSIXInstallers by version and category,
        /// and older versions get it copied under Common7\IDE. The second pass runs the plumbing
        /// for each selected version and installs the collected packages. The method keeps going
        /// after failures and returns false if any step failed.
        /// </summary>
        public bool InstallWizards(WizardInfo[] wizardInfos, bool bDebug, bool bNoRegistration, VSVersionList eVSVersionList, bool bInstallMultipleVsixPkg)
		{
			bool							bOk = true;
            bool                            bDeveloppedOnlyOnOlderVsNative;
			VSVersionList					eVSVersionListToInstall;
            string                          strWizInstallDir, strSrcFile, strSrcFileNew;
            string                          strPackageID;
            Dictionary<VSVersion, Dictionary<string, VSIXHandlerV3>> dicVSIXInstallers;
            Dictionary<string, VSIXHandlerV3>               dicVSIXInstallersPerVS;
            VSIXHandlerV3 vsixPackage;

            // Keeps only requested versions that BuildInstallVSList also reports; when nothing is
            // left, every version is skipped below and the method returns true.
            eVSVersionListToInstall = BuildInstallVSList() & eVSVersionList;
            if(eVSVersionListToInstall == (VSVersionList)0)
				Log.LogInfo("No Visual Studio selected on which to install");
            // Create the list of VSIX packages for each VS Version
            dicVSIXInstallers = new Dictionary<VSVersion, Dictionary<string, VSIXHandlerV3>>();

            bOk = true;
            bDeveloppedOnlyOnOlderVsNative = false;
			foreach (WizardInfo wizInfo in wizardInfos)
			{
				if (wizInfo.m_bUninstallOnly)
					continue;
				foreach (VSInfo vsInfo in m_vsInfo)
				{
					// Keeps a version only when both the wizard's supported list and the selected
					// list contain every bit of that version's mask.
					if (((wizInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) != vsInfo.m_eVersionMask) || ((eVSVersionListToInstall & vsInfo.m_eVersionMask) != vsInfo.m_eVersionMask))
						continue;

                    // Compares enum order, so every version declared after VS2013 takes the VSIX
                    // path; the flag also tells GetWizardDestinationPath to return
                    // package-relative paths.
                    bDeveloppedOnlyOnOlderVsNative = (int)vsInfo.m_eVersion > (int)VSVersion.VS2013;

                    if (bDeveloppedOnlyOnOlderVsNative)
                    {
                        // The per-version dictionary is created by the first wizard that targets
                        // the version, so the removal of an installed All package below runs at
                        // most once per version.
                        if (!dicVSIXInstallers.TryGetValue(vsInfo.m_eVersion, out dicVSIXInstallersPerVS))
                        {
                            dicVSIXInstallersPerVS = new Dictionary<string, VSIXHandlerV3>();
                            dicVSIXInstallers.Add(vsInfo.m_eVersion, dicVSIXInstallersPerVS);

                            // Per-category packages replace the combined All package, so an
                            // installed All package is removed first. The call comes before && bOk
                            // so it still runs after an earlier failure.
                            if (bInstallMultipleVsixPkg)
                            {
                                // Uninstall an already installed VSIX package
                                strPackageID = GetCategoryPackageID(vsInfo.m_eVersion, m_strOnePkgName);
                                VSSetupInstance setupInstance = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(vsInfo.m_eVersion);
                                // A version with no setup instance gives an empty list, so nothing
                                // is uninstalled for it.
                                List<VSSetupPackageReference> lstPackages = setupInstance != null ? setupInstance.Packages : new List<VSSetupPackageReference>();
                                if (lstPackages.Exists(p => p.Id == strPackageID && p.Type.ToLower() == "vsix"))
                                    bOk = ExecuteVSIXUninstallPackage(strPackageID, vsInfo.m_eVersion, true/*bSilent*/) && bOk;
                            }
                        }
                    }
                    else
                    {
                        dicVSIXInstallersPerVS = null;
                    }

                    foreach (LangInfo langInfo in m_langInfo)
					{
						if ((wizInfo.m_eLanguages & langInfo.m_eLangMask) == langInfo.m_eLangMask)
						{
                            if(bDeveloppedOnlyOnOlderVsNative)
                            {
                                var strCategory = wizInfo.m_strCategory;
                                // Create a VSIX package for each category
                                if (!bInstallMultipleVsixPkg)
                                {
                                    if(!dicVSIXInstallersPerVS.ContainsKey(strCategory))
                                    {
                                        // Uninstall an already installed VSIX package
                                        strPackageID = GetCategoryPackageID(vsInfo.m_eVersion, strCategory);
                                        VSSetupInstance setupInstance = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(vsInfo.m_eVersion);
                                        List<VSSetupPackageReference> lstPackages = setupInstance != null ? setupInstance.Packages : new List<VSSetupPackageReference>();
                                        if (lstPackages.Exists(p => p.Id == strPackageID && p.Type.ToLower() == "vsix"))
                                            bOk = ExecuteVSIXUninstallPackage(strPackageID, vsInfo.m_eVersion, true/*bSilent*/) && bOk;
                                    }
                                    strCategory = m_strOnePkgName;
                                }
                                // Handlers are created on first use, once per version and
                                // category. A failed creation stores null, and the second pass
                                // counts a null handler as a failure.
                                if (!dicVSIXInstallersPerVS.TryGetValue(strCategory, out vsixPackage))
                                {
                                    vsixPackage = CreateVSIXHandler(vsInfo.m_eVersion, strCategory);
                                    dicVSIXInstallersPerVS.Add(strCategory,  vsixPackage);
                                }
                            }
                            else
                            {
                                vsixPackage = null;
                            }

                            // Where is the source directory/file?
                            strWizInstallDir = ZipPath;
                            // strSrcFileNew keeps the bare name after tag replacement, for
                            // messages and as the copy target's name; strSrcFile becomes the full
                            // path under ZipPath. When that path is a directory, it is copied
                            // recursively instead of as a single file.
                            strSrcFile = ReplaceZipTag(wizInfo.m_strZipFileName, vsInfo.m_eVersion, langInfo.m_eLang);
                            strSrcFileNew = strSrcFile;
                            strSrcFile = Path.Combine(strWizInstallDir, strSrcFile);
                            var recursive = Directory.Exists(strSrcFile);
                            if (File.Exists(strSrcFile) || recursive)
							{
								foreach (string strSubDir in wizInfo.m_arrSubDir)
								{
                                    bool createPath;
									// For VSIX versions the path is package-relative and is not
									// checked on disk. For older versions a missing destination
									// only logs a warning, and that subdirectory is skipped
									// without failing the install.
									if (!GetWizardDestinationPath(vsInfo.m_eVersion, langInfo.m_eLang, wizInfo.m_eWizardType, strSubDir, bDeveloppedOnlyOnOlderVsNative, out createPath, out strWizInstallDir))
									{
										Log.LogWarning(String.Format("The wizard {0} for Visual Studio {1}: Directory not found '{2}'", strSrcFileNew, vsInfo.m_eVersion.ToString(), strWizInstallDir));
									}
									else
									{
										try
										{
                                            var res = true;
                                            // A wizard type of None adds no asset on the VSIX path
                                            // and still counts as success.
                                            if (bDeveloppedOnlyOnOlderVsNative)
                                            {
                                                if (wizInfo.m_eWizardType == WizardType.Project)
                                                    res = vsixPackage.AddProjectTemplateAsset(strSrcFile, strWizInstallDir);
                                                else if (wizInfo.m_eWizardType == WizardType.Item)
                                                    res = vsixPackage.AddItemTemplateAsset(strSrcFile, strWizInstallDir);
                                            }
                                            else
                                            {
												// The installed name is the tag-replaced file name,
												// e.g. WizCS_VS2013.zip under
												// Common7\IDE\ProjectTemplates\CSharp of that
												// version.
												var destFile = Path.Combine(strWizInstallDir, strSrcFileNew);
                                                if (recursive)
                                                    CopyDirectory(strSrcFile,  destFile);
                                                else
                                                {
                                                    // Only destinations flagged with '+' or '!' are
                                                    // created here; CopyDirectory creates its own target
                                                    // folder.
                                                    if (createPath)
															Directory.CreateDirectory(strWizInstallDir);
                                                    if (SetupZoneIdentifier.SafeCopy(strSrcFile, destFile, Log))
                                                    {
                                                        File.SetAttributes(destFile, FileAttributes.Normal);
                                                    }
                                                    else
                                                    {
                                                        res = false;
                                                    }
                                                }
                                            }
                                            if(res)
											    Log.LogDiag(String.Format("Wizard file '{0}' has been installed in sub dir {1}", strSrcFileNew, strSubDir));
									    }
										catch (Exception ex)
										{
											Log.LogError(String.Format("Unable to install the wizard file {0} in the directory {1} - {2}", strSrcFileNew, strWizInstallDir, ex.Message));
											bOk = false;
										}
									}
								}
							}
							else
							{
								// strWizInstallDir still holds ZipPath at this point, because it
								// is only overwritten inside the subdirectory loop.
								Log.LogError(string.Format("The wizard file '{0}' doesn't exist in the directory '{1}'", strSrcFileNew, strWizInstallDir));
								bOk = false;
							}
						}
					}
					// Runs once per wizard and version, after all of its languages, on both the
					// VSIX path and the copy path.
					if (wizInfo.m_strRegFileName != string.Empty)
					{
						if (!ExecuteReg(wizInfo.m_strRegFileName, vsInfo.m_eVersion))
						{
							bOk = false;
						}
					}
				}
			}

            // Second pass over every selected version, including versions no wizard targeted, so
            // the connector and template registration run for each of them.
            foreach (VSInfo vsInfo in m_vsInfo)
            {
                if ((eVSVersionListToInstall & vsInfo.m_eVersionMask) != vsInfo.m_eVersionMask)
                    continue;

                if (!InstallWizardsPlumbing(vsInfo.m_eVersion, bDebug, bNoRegistration))
				{
					bOk = false;
				}
                // Only versions above VS2013 that some wizard targeted have an entry here.
                if (dicVSIXInstallers.TryGetValue(vsInfo.m_eVersion, out dicVSIXInstallersPerVS))
                {
                    foreach (VSIXHandlerV3 vsix in dicVSIXInstallersPerVS.Values)
                    {
                        // A handler whose creation failed (already logged) fails the install.
                        if (vsix == null)
                        {
                            bOk = false;
                            continue;
                        }
                        // Close is called on the handler before its package file is passed to the
                        // VSIX installer; the using block disposes the handler afterwards.
                        using (vsix)
                        {
                            vsix.Close();

                            // Install the new VSIX package
                            bOk = ExecuteVSIXInstallPackage(vsix, vsInfo.m_eVersion) && bOk;
                        }
                    }
                }
            }

            return bOk;
        }

		/// <summary>
		/// Removes the connector and, unless bNoRegistration is set, runs the same devenv
		/// /installvstemplates switch as the install path, so that registration pass runs again
		/// once the files are gone.
		/// </summary>
		private bool UninstallWizardsPlumbing(VSVersion eVersion, bool bNoRegistration)
		{
			bool bOk = UninstallVSNetConnector(eVersion);

			if (!bNoRegistration)
			{
				int		nRet;

				nRet = ExecuteDevEnv(eVersion, "/installvstemplates");
				if (nRet != 0)
				{
					Log.LogError(eVersion.ToString() + ": Unable to unregister the old wizards");
					bOk = false;
				}
                else
                {
					Log.LogInfo(eVersion.ToString() + ": The old wizards have been unregistred");
				}
            }
			return bOk;
		}

        /// <summary>
        /// Mirrors InstallWizards. For versions above VS2013 it collects package IDs per version:
        /// always the All package, plus one ID per category it meets, so either package layout gets
        /// removed. For older versions it deletes each installed file and records the version, so
        /// plumbing removal runs only where a file was actually deleted. Wizards marked
        /// uninstall-only are included.
        /// </summary>
        public bool UninstallWizards(WizardInfo[] wizardInfos, bool bNoRegistration, VSVersionList eVSVersionList, bool bOnlyOneVsixPkg)
		{
            bool							bOk = true;
            Dictionary<VSVersion, Dictionary<string, string>> dicVsPkgIDPerVs;
            Dictionary<string, string>                      dicPkgIDPerCategory;

            dicVsPkgIDPerVs = new Dictionary<VSVersion, Dictionary<string, string>>();
            VSVersionList eVSVersionListToInstall, eVSVersionListToUninstall;

            eVSVersionListToInstall = BuildInstallVSList() & eVSVersionList;
            if (eVSVersionListToInstall == (VSVersionList)0)
                Log.LogInfo("No Visual Studio selected on which to uninstall");
            // Starts empty; a version's mask is added only when one of its wizard files is
            // deleted.
            eVSVersionListToUninstall = (VSVersionList)0;
            foreach (WizardInfo wizInfo in wizardInfos)
			{
                foreach (VSInfo vsInfo in m_vsInfo)
                {
                    if (((wizInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) != vsInfo.m_eVersionMask) || ((eVSVersionListToInstall & vsInfo.m_eVersionMask) != vsInfo.m_eVersionMask))
                        continue;

                    if ((int)vsInfo.m_eVersion > (int)VSVersion.VS2013)
                    {
                        if (!dicVsPkgIDPerVs.TryGetValue(vsInfo.m_eVersion, out dicPkgIDPerCategory))
                        {
                            dicPkgIDPerCategory = new Dictionary<string, string>();
                            dicPkgIDPerCategory.Add(m_strOnePkgName, GetCategoryPackageID(vsInfo.m_eVersion, m_strOnePkgName));
                            dicVsPkgIDPerVs.Add(vsInfo.m_eVersion, dicPkgIDPerCategory);
                        }
                    }
                    else
                    {
                        dicPkgIDPerCategory = null;
                    }

                    foreach (LangInfo langInfo in m_langInfo)
					{
						if ((wizInfo.m_eLanguages & langInfo.m_eLangMask) == langInfo.m_eLangMask)
						{
                            if ((int)vsInfo.m_eVersion > (int)VSVersion.VS2013)
                            {
                                var strCategory = wizInfo.m_strCategory;
                                // dicPkgIDPerCategory is non-null here because the same version
                                // test created it above.
                                if(!dicPkgIDPerCategory.ContainsKey(strCategory))
                                    dicPkgIDPerCategory.Add(strCategory, GetCategoryPackageID(vsInfo.m_eVersion, strCategory));
                            }
                            else
                            {
                                string strZipFile, strWizardFile, strFullPath;

                                // Uses the install-time name, with DllSuffix2 for $ver$, so it
                                // matches the file name InstallWizards copied.
                                strZipFile = ReplaceZipTag(wizInfo.m_strZipFileName, vsInfo.m_eVersion, langInfo.m_eLang);
                                foreach (string strSubDir in wizInfo.m_arrSubDir)
                                {
                                    bool createPath;
                                    // bBuildPackage is false, so a destination directory that no
                                    // longer exists makes this return false and the entry is
                                    // skipped without a log line.
                                    if (GetWizardDestinationPath(vsInfo.m_eVersion, langInfo.m_eLang, wizInfo.m_eWizardType, strSubDir, false, out createPath, out strWizardFile))
                                    {
                                        strFullPath = Path.Combine(strWizardFile, strZipFile);
                                        try
                                        {
                                            if (File.Exists(strFullPath))
                                            {
                                                File.Delete(strFullPath);
                                                // Marks the version for the plumbing removal below.
                                                eVSVersionListToUninstall |= vsInfo.m_eVersionMask;
                                            }
                                            else
                                            {
                                                Log.LogDiag("Wizard '" + strZipFile + "' not found.");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.LogError("Unable to delete the wizard file '" + strFullPath + "' -" + ex.Message);
                                            bOk = false;
                                        }
                                    }
                                }
                            }
                        }
					}
					// Runs once for each wizard and version that passed the filter, even when no
					// file was deleted.
					if (wizInfo.m_strUnregFileName != string.Empty)
					{
						if (!ExecuteReg(wizInfo.m_strUnregFileName, vsInfo.m_eVersion))
						{
							bOk = false;
						}
					}
				}
			}

			// Plumbing removal runs only for old-style versions where at least one wizard file was
			// deleted.
			foreach (VSInfo vsInfo in m_vsInfo)
			{
                if ((eVSVersionListToUninstall & vsInfo.m_eVersionMask) != vsInfo.m_eVersionMask)
                    continue;

                if (!UninstallWizardsPlumbing(vsInfo.m_eVersion, bNoRegistration))
				{
					bOk = false;
				}
			}

            // Uninstall all VSIX pkg that has been installed
            foreach (VSVersion eVS in dicVsPkgIDPerVs.Keys)
            {
                dicPkgIDPerCategory = dicVsPkgIDPerVs[eVS];
                foreach (string strPkgID in dicPkgIDPerCategory.Values)
                {
                    bOk = ExecuteVSIXUninstallPackage(strPkgID, eVS, false) && bOk;
                }
            }

            return bOk;
        }

        /// <summary>
        /// Returns true when the uninstall command exited with 0 or the package is not installed.
        /// A missing instance returns false.
        /// </summary>
        private bool ExecuteVSIXUninstallPackage(string strPackageID, VSVersion eVersion, bool bSilent)
        {
            VSSetupInstance     setupInstance;
            // Find the VSIX package installed on this machine
            VSSetupPackageReference vsixPkg;
            int                 nRet, nDelay;
            bool                bErr;

			bErr = false;
			setupInstance = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(eVersion);
            if (setupInstance != null)
            {
                List<VSSetupPackageReference> lstPackages = setupInstance.Packages;
                // Matches on the package ID and on a package type equal to vsix after ToLower.
                vsixPkg = lstPackages.Find(p => p.Id == strPackageID && p.Type.ToLower() == "vsix");
                // A package that is not installed leaves nothing to remove: uninstalling stays
                // idempotent, as for the add-in and the toolbox.
                bErr = vsixPkg == null;
                if (vsixPkg != null)
                {
                    // Uninstall the VSIX package installed on this machine
                    nDelay = 2000;
                    // Exit code 3001 is retried with doubling waits of 2, 4, 8 and 16 seconds. The
                    // fourth 3001 still sleeps 16 seconds, then nDelay reaches 32000 and the loop
                    // stops, so there are at most four attempts. Any other non-zero code ends the
                    // loop after one warning.
                    do
                    {
                        nRet = ExecuteVSIXCommand(eVersion, $"/uninstall:\"{strPackageID}\" /instanceIds:{setupInstance.InstanceId} /admin /quiet");
						if (nRet != 0)
						{
							if (nRet == 3001)    // Need restart
							{
								Log.LogWarning($"{eVersion.ToString()}: Unable to uninstall the package {strPackageID}. Please close your Visual Studio. Status = {nRet.ToString()} [Rep++ V{m_arrAssemblyVersion[0]}]");
                                Thread.Sleep(nDelay);    // 2s, 4s, 8s, 16s
								nDelay *= 2;
							}
							else
							{
								Log.LogWarning($"{eVersion.ToString()}: Unable to uninstall the package {strPackageID}. Status = {nRet.ToString()} [Rep++ V{m_arrAssemblyVersion[0]}]");
							}
						}
						else if (!bSilent)
						{
							Log.LogInfo($"{eVersion.ToString()}: The package {strPackageID} has been uninstalled");
						}
					} while (nRet == 3001 && nDelay <= 16000);

					if (nRet == 0)
                    {
                        // Removing the package from the instance's Packages list keeps later Find
                        // or Exists checks on that same list from matching it.
                        setupInstance.Packages.Remove(vsixPkg);
                        bErr = true;
                    }
                    else
                    {
                        bErr = false;
                    }
                }
                else if (!bSilent)
                {
                    Log.LogInfo($"{eVersion.ToString()}: Unable to uninstall the package {strPackageID} the package is not installed. [Rep++ V{m_arrAssemblyVersion[0]}]");
                }
            }
            else
            {
				Log.LogWarning($"{eVersion.ToString()}: No Visual Studio installation found to uninstall the package {strPackageID}. [Rep++ V{m_arrAssemblyVersion[0]}]");
			}
            return bErr;
        }

        /// <summary>
        /// Installs one closed VSIX into the setup instance for a version. bErr holds success and
        /// is true only after exit code 0. An already installed package is first removed silently;
        /// if that removal fails, the install is not attempted and an error with status 0 is
        /// logged. With no setup instance it returns false without logging anything.
        /// </summary>
        private bool ExecuteVSIXInstallPackage(VSIXHandlerV3 vsixPackage, VSVersion eVersion)
        {
            VSSetupInstance     setupInstance;
            int                 strRes = 0, nDelay;
            bool                bReinstall, bErr = false;
            string              strCommand;

            setupInstance = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(eVersion);
            if (setupInstance != null)
            {
                bReinstall = setupInstance.IsPackageInstalled(vsixPackage.PackageID);

                strCommand = $"/instanceIds:{setupInstance.InstanceId} /admin /quiet \"{vsixPackage.PackageFileName}\"";

                if (bReinstall)
                    bErr = ExecuteVSIXUninstallPackage(vsixPackage.PackageID, eVersion, true/*bSilent*/);

                // Install the VSIX package
                if (!bReinstall || bErr)
                {
					nDelay = 2000;
					// Same 3001 retry schedule as the uninstall: at most four attempts, with waits
					// doubling from 2 to 16 seconds.
					do
					{
						strRes = ExecuteVSIXCommand(eVersion, strCommand);
						if (strRes == 3001)    // Need restart
						{
							Log.LogWarning($"{eVersion.ToString()}: Unable to install the package {vsixPackage.PackageDisplayName}. Please close your Visual Studio to perform installation. Status = {strRes.ToString()} [Rep++ V{m_arrAssemblyVersion[0]}]");
							Thread.Sleep(nDelay);    // 2s, 4s, 8s, 16s
							nDelay *= 2;
						}
					} while (strRes == 3001 && nDelay <= 16000);

					// A code other than 0, including a 3001 still left after the last retry,
					// leaves bErr false.
					bErr = strRes == 0;
				}
                if (bErr)
                {
                    Log.LogInfo($"{eVersion.ToString()}: The package {vsixPackage.PackageDisplayName} has been installed");
                }
                else
                {
                    Log.LogError($"{eVersion.ToString()}: Unable to install the package {vsixPackage.PackageDisplayName}. Status = {strRes.ToString()} [Rep++ V{m_arrAssemblyVersion[0]}]");
                }
            }
            return bErr;
        }

        /// <summary>
        /// Gives the makefile's source folder name: the version and $ver$ tags are removed, $lang$
        /// is filled in and the extension is dropped. Example: "Wiz$lang$$vsversion$.zip" with
        /// VisualBasic gives "WizVB".
        /// </summary>
        private string GetPureZipName(string strZipName, WizardLanguage eLang)
		{
            string strLang, strPureName;
            strLang = GetLangTag(eLang);
            strZipName = ReplaceZipTag(strZipName, "", strLang, "");
            strPureName = Path.GetFileNameWithoutExtension(strZipName);
			return strPureName;
		}

        /// <summary>
        /// Wraps a makefile token in double quotes when it contains a space; other tokens are
        /// returned as they are.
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
        /// Builds the text between the generated-section markers. It starts with an ALL:: target
        /// listing every zip. Then, for each wizard language, it writes one rule whose targets are
        /// the per-version zips and whose dependencies are every non-.scc file in the source folder
        /// plus the project binary, followed by one sdzip command per target. A wizard language
        /// whose source folder is missing under m_strBasePath and SrcPath adds nothing.
        /// </summary>
        private string GenerateMakefilePart(WizardInfo[] arrWizInfo)
        {
            string			        zipNameOrDir;
            string			        strLang, strFile;
            string			        strZipDir, strZipFile;
            string			        strZipInstallDir;
            string			        strTemp;
            StringBuilder	        sbMakeFileSection, sbBuild;
            List<string>	        zipLangs = new List<string>(2);
            List<string>	        zipNames = new List<string>();
            List<VSVersion>	        zipVersions = new List<VSVersion>();

            strZipInstallDir = ZipPath;

            strZipDir = Path.Combine(m_strBasePath, SrcPath);
            sbMakeFileSection = new StringBuilder(4096);
            sbBuild = new StringBuilder(3276800);

            sbMakeFileSection.AppendLine("#STARTGENERATEDSECTION\r\n");
            sbMakeFileSection.AppendLine("# Generated at " + DateTime.Now.ToString());
            sbMakeFileSection.AppendLine("");

            sbMakeFileSection.AppendLine("ALL:: \\");

            foreach (WizardInfo wizInfo in arrWizInfo)
            {
                if (wizInfo.m_bUninstallOnly)
                {
                    continue;
                }

                // Cleared per wizard, so languages that share the CS or VB tag are merged only
                // within one wizard.
                zipLangs.Clear();
                // First take the zip name and where it should be installed
                foreach (LangInfo langInfo in m_langInfo)
                {
                    // Cleared per language, so each rule lists only that language's zips.
                    zipNames.Clear();
                    zipVersions.Clear();
                    if ((wizInfo.m_eLanguages & langInfo.m_eLangMask) == langInfo.m_eLangMask)
                    {
                        strLang = GetLangTag(langInfo.m_eLang);
                        if (strLang != null && !zipLangs.Contains(strLang))
                        {
                            zipLangs.Add(strLang);
                            // Build the zip file name for each version of VS
                            foreach (VSInfo vsInfo in m_vsInfo)
                            {
                                if ((wizInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                                {
                                    // $ver$ becomes the make macro $(ZipSuffix) instead of a fixed
                                    // suffix, so make supplies the suffix. A name repeated across
                                    // versions is kept once, paired with the first version that
                                    // produced it.
                                    strFile = ReplaceZipTag(wizInfo.m_strZipFileName, vsInfo.m_eVersion.ToString(), strLang, @"$(ZipSuffix)");
                                    if (strFile != null && !zipNames.Contains(strFile))
                                    {
                                        zipNames.Add(strFile);
                                        zipVersions.Add(vsInfo.m_eVersion);
                                    }
                                }
                            }
                            // i counts down so the last target line ends with a colon and opens
                            // the dependency list, e.g. two zips give A.zip followed by a
                            // backslash, then B.zip followed by a colon and a backslash.
                            int i = zipNames.Count, nIdx = 0;
                            if (i != 0)
                            {
                                // An explicit ZipSourceDirectory wins, with only $lang$ filled in;
                                // otherwise the folder name is the zip name without tags or
                                // extension.
                                zipNameOrDir = string.IsNullOrEmpty(wizInfo.m_strZipSourceDirectory) ? GetPureZipName(wizInfo.m_strZipFileName, langInfo.m_eLang)
                                                                                                     : ReplaceZipTag(wizInfo.m_strZipSourceDirectory, "", strLang, "");
                                strZipFile = Path.Combine(strZipDir, zipNameOrDir);
                                if (Directory.Exists(strZipFile))
                                {
                                    StringBuilder sbCommands = new StringBuilder();

                                    // ZipDst
                                    foreach (string strName in zipNames)
                                    {
                                        --i;
                                        sbMakeFileSection.AppendLine("    " + QuoteStringIfSpace(@"$(ZipDst)\" + strName) + " \\");
                                        sbBuild.Append(QuoteStringIfSpace(@"$(ZipDst)\" + strName));
                                        if (i != 0)
                                            sbBuild.AppendLine(" \\");
                                        else
                                            sbBuild.AppendLine(": \\");

                                        // Each target gets its own sdzip command, whose version
                                        // filter comes from zipVersions at the same index; that
                                        // list stays aligned with zipNames because both are
                                        // appended together.
                                        sbCommands.AppendLine("    sdzip " + QuoteStringIfSpace(@"-z$(ZipDst)\" + strName) + " -q -r -cMappingConfig.xml -f_VS????,_" + zipVersions[nIdx].ToString() + " " + QuoteStringIfSpace(@"$(ZipSrc)\" + zipNameOrDir + @"\*.*"));
                                        ++nIdx;
                                    }

                                    // Files
                                    string[] strFileNames = Directory.GetFiles(strZipFile, "*.*", SearchOption.AllDirectories);
                                    // i starts at the number of non-.scc files, so the last
                                    // dependency listed can be followed by the project binary
                                    // line.
                                    i = strFileNames.Length;
                                    foreach (string strName in strFileNames)
                                    {
                                        if (strName.EndsWith(".scc", StringComparison.OrdinalIgnoreCase))
                                            --i;
                                    }
                                    foreach (string strName in strFileNames)
                                    {
                                        if (!strName.EndsWith(".scc", StringComparison.OrdinalIgnoreCase))
                                        {
                                            --i;
                                            // Strips strZipDir and the separator from the absolute
                                            // path, so a file under strZipDir\WizCS is written as
                                            // $(ZipSrc)\WizCS\ followed by its relative name.
                                            strTemp = strName.Substring(strZipDir.Length + 1);
                                            sbBuild.Append("    " + QuoteStringIfSpace(@"$(ZipSrc)\" + strTemp));
                                            if (i != 0)
                                                sbBuild.AppendLine(" \\");
                                            else
                                            {
                                                sbBuild.AppendLine(" \\");
                                                sbBuild.AppendLine(@"    $(BinDir)\$(CompleteProjName)$(ProjExt)");
                                            }
                                        }
                                    }

                                    // The sdzip commands follow the dependency list and form the
                                    // rule's recipe.
                                    sbBuild.Append(sbCommands);
                                    sbBuild.AppendLine("");
                                }
                            }
                        }
                    }
                }
            }

            sbMakeFileSection.AppendLine("\r\n");
            sbMakeFileSection.Append(sbBuild);
            // The end marker is written without a line break after it. UpdateMakeFile keeps the
            // file's own line break that followed the old marker, so the next run still finds the
            // marker followed by \r\n.
            sbMakeFileSection.Append("\r\n#ENDGENERATEDSECTION");

            return sbMakeFileSection.ToString();
        }

        /// <summary>
        /// Generates the section first, outside any try, so generation errors reach the caller. It
        /// then replaces everything from the start marker through the end marker text and writes
        /// the file back. It returns false, with the cause logged, when the file can't be read or
        /// written or when either marker followed by \r\n is missing.
        /// </summary>
        public bool UpdateMakeFile(string strFileName, WizardInfo[] arrWizInfo)
		{
			bool	bOk = false;
			string	strContent;

			string strGenSection = GenerateMakefilePart(arrWizInfo);

			try
			{
				strContent = File.ReadAllText(strFileName);
			}
			catch (Exception ex)
			{
				Log.LogError("Error reading the file '" + strFileName + "' - " + ex.Message);
				strContent = null;
			}
			if (strContent != null)
			{
				// The generated text itself begins with the start marker and a \r\n, so this
				// search also succeeds on a file this method has already rewritten.
				int nStart = strContent.IndexOf("#STARTGENERATEDSECTION\r\n");
				if (nStart == -1)
				{
					Log.LogError("The file '" + strFileName + "' doesn't contains the '#STARTGENERATEDSECTION' tag");
				}
				else
				{
					int nEnd = strContent.IndexOf("#ENDGENERATEDSECTION\r\n");
					if (nEnd == -1)
					{
						Log.LogError("The file '" + strFileName + "' doesn't contains the '#ENDGENERATEDSECTION' tag");
					}
					else
					{
						// Example: content
						// head#STARTGENERATEDSECTION\r\n...#ENDGENERATEDSECTION\r\ntail becomes
						// head, then the new section, then \r\ntail.
						strContent = strContent.Substring(0, nStart) + strGenSection + strContent.Substring(nEnd + "#ENDGENERATEDSECTION".Length);
						try
						{
							File.WriteAllText(strFileName, strContent);
							bOk = true;
						}
						catch (Exception ex)
						{
							Log.LogError("Error writing to the file '" + strFileName + "' - " + ex.Message);
						}
					}
				}
			}
			return bOk;
		}
	}
}
