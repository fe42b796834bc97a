using System;
using System.Collections.Generic;
using System.IO;
using System.CodeDom.Compiler;
using DalteRia.Toolkit;
using DalteRia.Toolkit.CodeGen;
using System.Reflection;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using System.Diagnostics;
using System.Threading;
using EnvDTE;
using EnvDTE80;
using Microsoft.Win32;
using Microsoft.VisualStudio.Shell;
using DalteRia.Wizard.Generator.Info;
using System.Reflection.Emit;
using Microsoft.VisualStudio.WCFReference.Interop;
using Language = DalteRia.Wizard.Generator.Info.Language;
using Process = System.Diagnostics.Process;
using Thread = System.Threading.Thread;
using Constants = EnvDTE.Constants;

namespace DalteRia.Wizard.Generator.Helper
{
	/// <summary>
	/// DTE helper class allowing to invoke funcions like copying file, adding project reference etc.
	/// </summary>
	public class HelperDTE : ITemplateHelper, ICloneable
	{
		#region REGISTRY KEYS
		private const string REGKEY_VISUALSTUDIO	= @"SOFTWARE\Microsoft\VisualStudio\{0}\Setup\VS";
		private const string REGKEY_INSTALLDIR		= @"ProductDir";
		#endregion

		#region DLLS
		/// <summary>
		/// These are the file names IsVSReportViewerInstalled probes in the ReportViewer folder.
		/// </summary>
		private const string DLL_REPORTVIEWER_WINFORMS			= "Microsoft.ReportViewer.WinForms.dll";
		private const string DLL_REPORTVIEWER_WEBFORMS			= "Microsoft.ReportViewer.WebForms.dll";
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dte">The DTE</param>
		/// <param name="project">Current project</param>
		/// <param name="eLanguage">Project's language <see cref="Language"/></param>
		/// <param name="eVersion">Project's target framework version</param>
		/// <param name="eReplacingMode">File replacing mode <see cref="ReplacingMode"/></param>
		public HelperDTE(DTE dte, Project project, Language eLanguage, TargetFrameworkVersion eVersion, ReplacingMode eReplacingMode) 
		{
			Dte = dte;
			Project = project;
			Language = eLanguage;
			// Unknown is replaced with V40. This is why the language-only constructor, which
			// passes Unknown, behaves as a 4.0 project in every directory and version lookup.
			TargetFrameworkVersion = eVersion == TargetFrameworkVersion.Unknown ? TargetFrameworkVersion.V40 : eVersion;
			ReplacingMode = eReplacingMode;
		}

		/// <summary>
		/// Constructor.
		/// Tipically used if you only want you filter unsupported items not suiting the current project's language
		/// </summary>
		/// <param name="eLanguage">Project's language <see cref="Language"/></param>
		public HelperDTE(Language eLanguage, ReplacingMode eReplacingMode) : this(null,null, eLanguage, TargetFrameworkVersion.Unknown, eReplacingMode)
		{
		}

		// Clone constructor used in child classes
		protected HelperDTE(HelperDTE source)
		{
			Dte = source.Dte;
			Project = source.Project;
			Language = source.Language;
			ReplacingMode = source.ReplacingMode;
			TargetFrameworkVersion = source.TargetFrameworkVersion;
			TemplateParser = source.TemplateParser;
		}

		public DTE Dte { get; private set; }

		/// <summary>
		/// The current visual studio project
		/// </summary>
		public Project Project { get; private set; }

		/// <summary>
		/// The current project's language <see cref="Language"/>
		/// </summary>
		public Language Language { get; private set; }
		/// <summary>
		/// The current file replacing mode <see cref="ReplacingMode"/> 
		/// </summary>
		public ReplacingMode ReplacingMode { get; set; }
		/// <summary>
		/// The current project's target framework version <see cref="TargetFrameworkVersion"/> 
		/// </summary>
		public TargetFrameworkVersion TargetFrameworkVersion { get; set; }

		#region ICloneable members
		/// <summary>
		/// Clones the class.
		/// </summary>
		/// <returns>Clone of the current class.</returns>
		public virtual object Clone()
		{
			// This is a shallow copy: Dte, Project and TemplateParser are shared with the source.
			// Subclasses must override this to get their own type back.
			return new HelperDTE(this);
		}
		#endregion
		#region ITemplateHelper members
		public TemplateParserBase TemplateParser { get; set; }

		/// <summary>
		/// Returns the current project's root namespace
		/// </summary>
		public static string GetRootNamespace(Project proj) 
		{
			// A null project gives "TestNamespace", so generation can run without an open project.
			string strRootNamespace = (proj == null) ? "TestNamespace" : proj.Properties.Item("RootNamespace").Value.ToString();
			return strRootNamespace;
		}

		public virtual string RootNamespace { get { return GetRootNamespace(Project); } }

		/// <summary>
		/// Returns the current project's path
		/// </summary>
		public static string GetProjectPath(Project proj) 
		{
			// A null project gives "", so GetProjectFilePath then returns the file name unchanged.
			string strProjectPath = (proj == null) ? "" : proj.Properties.Item("FullPath").Value.ToString();
			return strProjectPath;
		}
		public virtual string ProjectPath { get { return GetProjectPath(Project); } }

		/// <summary>
		/// Returns the current project's name
		/// </summary>
		public static string GetProjectName(Project proj) 
		{
			string strProjectName = (proj == null) ? "" : proj.Name;
			return strProjectName;
		}
		public virtual string ProjectName { get { return GetProjectName(Project); } }

		/// <summary>
		/// Returns the current project's default business objects's name
		/// </summary>
		public virtual string DefaultBusinessObjectsProjectName { get { return ProjectName + "_SharedModel"; } }

		/// <summary>
		/// Returns the current project's business layer's project name
		/// </summary>
		public virtual string DefaultBusinessLayerProjectName { get { return ProjectName + "_BusinessLayer"; } }

		/// <summary>
		/// Returns the physical path of a project's file (Like web.config, DBInfo.xml ...)
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strFileName">Project's file</param>
		/// <returns></returns>
		public static string GetProjectFilePath(Project proj, string strFileName) 
		{
			string strFilePath = Path.Combine(GetProjectPath(proj), strFileName);
			return strFilePath;
		}
		#endregion

		#region DalteRia members

		/// <summary>
		/// Returns the major version of DalteRia
		/// </summary>
		public virtual int DalteRiaMajorVersion { get { int iMajorVersion = typeof(Application).Assembly.GetName().Version.Major; return iMajorVersion; } }

		/// <summary>
		/// Returns the full version of DalteRia
		/// </summary>
		public virtual string DalteRiaVersion 
		{ 
			get 
			{ 
				System.Version reppVersion = typeof(Application).Assembly.GetName().Version;
				return String.Format("{0}.{1}.{2}.{3}", reppVersion.Major, (int)TargetFrameworkVersion >= (int)TargetFrameworkVersion.V40 ? 3: 2, reppVersion.Build, reppVersion.Revision); 
			}
		}

		/// <summary>
		/// Returns DalteRia's installation directory
		/// </summary>
		public static string GetDalteRiaDir() 
		{
			return Util.GetRepInstallDir();
		}

		/// <summary>
		/// Returns DalteRia's installation directory
		/// </summary>
		public virtual string DalteRiaDir { get { return GetDalteRiaDir(); } }

		/// <summary>
		/// Retrieves the DalteRia's .Net directory
		/// </summary>
		public static string GetNetDir() 
		{
			string strNetDir = Path.Combine(GetDalteRiaDir(), @"bin\sdnet\");
			return strNetDir;
		}

		/// <summary>
		/// Returns DalteRia's .NET directory
		/// </summary>
		public virtual string NetDir { get { return GetNetDir(); } }

		/// <summary>
		/// Returns DalteRia's .NET private directory
		/// </summary>
		/// <param name="bDebug">if true, open the debug directory</param>
		public virtual string GetNetDirPrivate(bool bDebug) 
		{ 
			string strNetDirPrivate;
			// .net core 2.1 is 4.0
			string strDir = TargetFrameworkVersion == TargetFrameworkVersion.NETCORE21 || (int)TargetFrameworkVersion >= (int)TargetFrameworkVersion.V40 ? @"V40\private" : @"V20\private";
			strNetDirPrivate = Path.Combine(GetNetDir(), strDir);
			if(bDebug)
				strNetDirPrivate = Path.Combine(strNetDirPrivate, "debug");
			return strNetDirPrivate;
		}

		/// <summary>
		///  Returns DalteRia's .NET private directory
		/// </summary>
		public virtual string NetDirPrivate { get { return GetNetDirPrivate(false); } }
		
		/// <summary>
		///  Returns DalteRia's .NET private debug directory
		/// </summary>
		public virtual string NetDirPrivateDebug { get { return GetNetDirPrivate(true); } }

		/// <summary>
		/// Returns DalteRia's .NET public directory
		/// </summary>
		/// <param name="bDebug">if true, open the debug directory</param>
		/// <param name="bUseSignedAssemblies">if true, open the signed directory, else the public one</param>
		public virtual string GetNetDirPublic(bool bDebug, bool bUseSignedAssemblies) 
		{ 
			string strNetDirPublic;
			// .net core 2.1 is 4.0 - signed directory does not exists in .net core
			string strDir;
			if (TargetFrameworkVersion == TargetFrameworkVersion.NETCORE21)
			{
				strDir = @"netcoreapp2.1";
				// Forcing false sends .NET Core to the "public" folder even when signed assemblies
				// were requested.
				bUseSignedAssemblies = false; // .net core 2.1 does not support signed assemblies
			}
			else if ((int)TargetFrameworkVersion >= (int)TargetFrameworkVersion.V40)
				strDir = @"V40";
			else
				strDir = @"V20";

			strNetDirPublic = Path.Combine(GetNetDir(), strDir);
			// An example result is GetNetDir() + "V40\signed\debug", or "netcoreapp2.1\public" for
			// .NET Core.
			strNetDirPublic = Path.Combine(strNetDirPublic, bUseSignedAssemblies ? "signed" : "public");
			if(bDebug)
				strNetDirPublic = Path.Combine(strNetDirPublic, "debug");
			return strNetDirPublic;
		}
		/// <summary>
		/// The single-argument overload always selects the unsigned "public" folder.
		/// </summary>
		public virtual string GetNetDirPublic(bool bDebug) => GetNetDirPublic(bDebug, false);

		/// <summary>
		///  Returns DalteRia's .NET public directory
		/// </summary>
		public virtual string NetDirPublic { get { return GetNetDirPublic(false); } }
		
		/// <summary>
		///  Returns DalteRia's .NET public debug directory
		/// </summary>
		public virtual string NetDirPublicDebug { get { return GetNetDirPublic(true); } }

		#endregion
		#region DTE Members
		/// <summary>
		/// This is a depth-first search into nested projects such as solution folders, and the
		/// first name match wins. Solution-items entries are never returned, but their sub-projects
		/// are still searched. The name comparison is case-sensitive.
		/// </summary>
		private static Project GetProject(Project prj, string strPrjName)
		{
			Project ret = null;
			if (prj.Name == strPrjName && prj.Kind != EnvDTE.Constants.vsProjectKindSolutionItems)
				ret = prj;
			else
			{
				foreach (ProjectItem subItem in prj.ProjectItems)
				{
					if (subItem.SubProject != null)
					{
						ret = GetProject(subItem.SubProject, strPrjName);
						if(ret != null)
							break;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Gets the visual studio project by its name
		/// </summary>
		/// <param name="dte">The DTE</param>
		/// <param name="strPrjName">Project name to search</param>
		/// <returns>The visual studio project. Null if not found</returns>
		public static Project GetProject(DTE dte, string strPrjName) 
		{
			Project retPrj = null;

			if(dte != null)
			{
				foreach (Project project in dte.Solution.Projects)
				{
					retPrj = GetProject(project, strPrjName);
					if(retPrj != null)
						break;
				}
			}
			return retPrj;
		}

		/// <summary>
		/// Gets the visual studio project of the current solution by its name
		/// </summary>
		/// <param name="strPrjName">Project name to search</param>
		/// <returns>The visual studio project. Null if not found</returns>
		public virtual Project GetProject(string strPrjName) => GetProject(Dte, strPrjName);

		/// <summary>
		/// Retrieves all the visual studio projects of the current solution
		/// </summary>
		/// <param name="dte">The DTE</param>
		/// <returns>The visual studio projects</returns>
		public static List<Project> GetSolutionProjects(DTE dte) 
		{
			List<Project> projectList;
			Projects prjs = dte.Solution.Projects;

			projectList = new List<Project>(prjs.Count);
			foreach (Project p in prjs)
			{
				// Only the top-level projects are listed. Unlike GetProject, this does not descend
				// into sub-projects.
				if (p.Kind != EnvDTE.Constants.vsProjectKindSolutionItems)
					projectList.Add(p);
			}
			return projectList;
		}
		public List<Project> GetSolutionProjects() => GetSolutionProjects(Dte);

		/// <summary>
		/// Sets the current project by its name
		/// </summary>
		/// <param name="strProjectName">Project name to search</param>
		/// <returns>true if project has been found, false otherwise</returns>
		public virtual bool ChangeProject(string strProjectName) 
		{
			bool retVal = false;

			if(Dte != null)
			{
				Project newProj = GetProject(strProjectName);
				if(newProj != null)
				{
					Project = newProj;
					retVal = true;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Ensures that string is a valid code identifier for a programming language
		/// </summary>
		/// <param name="eLanguage">The <see cref="Language"/></param>
		/// <param name="strIdentifier">The identifier to process</param>
		/// <returns>Validated identifier for programming language</returns>
		public static string GetValidIdentifier(Language eLanguage, string strIdentifier) 
		{
			string retValidIdentifier;
			if(eLanguage == Language.None)
				retValidIdentifier = strIdentifier;
			else
			{
				CodeDomProvider provider;
				if(eLanguage == Language.CSharp)
					provider = new Microsoft.CSharp.CSharpCodeProvider();
				else
					provider = new Microsoft.VisualBasic.VBCodeProvider();
				using(provider)
				{
					// Any language other than None and CSharp gets VB rules. An identifier that is
					// already valid is returned unchanged.
					if(provider.IsValidIdentifier(strIdentifier)) 
						retValidIdentifier = strIdentifier;
					else		
						retValidIdentifier = provider.CreateValidIdentifier(strIdentifier);
				}
			}
			return retValidIdentifier;
		}

		/// <summary>
		/// Ensures that string is a valid code identifier
		/// </summary>
		/// <param name="strIdentifier">The identifier to process</param>
		/// <returns>Valid identifier</returns>
		public virtual string GetValidIdentifier(string strIdentifier) { return GetValidIdentifier(Language, strIdentifier); }

		private static object GetProperty(object obj, string strPropertyName) 
		{ 
			return obj.GetType().InvokeMember(strPropertyName, BindingFlags.GetProperty, null, obj, null); 
		}

		private static object SetProperty(object obj, string strPropertyName, object objValue) 
		{ 
			return obj.GetType().InvokeMember(strPropertyName, BindingFlags.SetProperty, null, obj, new object[] { objValue }); 
		}

		private static object CallMethod(object obj, string strMethodName, params object[] arrParams) 
		{ 
			return obj.GetType().InvokeMember(strMethodName, BindingFlags.InvokeMethod, null, obj, arrParams); 
		}

		/// <summary>
		/// Adds a new line at the end of the file if not already exists
		/// </summary>
		/// <param name="strFileName">File name (could be full path, rooted by project path or not)</param>
		/// <param name="strLine">Line to add</param>
		/// <returns>true if success, false otherwise</returns>
		public bool AddLineIfNotThere(string strFileName, string strLine)
		{
			// A relative name is resolved against the current project folder.
			if (!Path.IsPathRooted(strFileName))
				strFileName = Path.Combine(ProjectPath, strFileName);

			return Utility.AddLineIfNotThere(strFileName, strLine);
		}

		/// <summary>
		/// Adds a reference to the current visual studio project
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strCurrentDir">Current directory possibly used if strRefName is not an assembly full path (only file name or file path relative to project)</param>
		/// <param name="strRefName">Assembly file path or project name</param>
		/// <param name="eType">Reference type <see cref="ProjectReferenceType"/></param>
		/// <returns>true if success, false otherwise</returns>
		public static bool AddReferenceToProject(Project proj, string strCurrentDir, string strRefName, ProjectReferenceType eType)
		{
			bool bSucceded = true; 

			try
			{
				#region File or Project checks
				// If this is not a project reference
				if(eType != ProjectReferenceType.Project) 
				{
					// If ref is not the file itself
					if(!String.IsNullOrEmpty(Path.GetDirectoryName(strRefName))) 
					{
						strRefName = GetFileFullPath(strCurrentDir, strRefName);
						// Check Single file reference existence
						if(!File.Exists(strRefName))
							throw new ArgumentException("The following assembly does not exist: " + strRefName);
					}
				}
				#endregion
				#region Validate input
				// The file check above runs before the project check, so a missing assembly fails
				// even without a project. A null project, a project with no object, or one with no
				// References collection counts as success.
				if(proj == null)
					return bSucceded;
				DTE dte = proj.DTE;
				object objPrj = proj.Object;
				if(objPrj == null)
					return bSucceded; 
				// proj.Object is only typed as object. Late binding lets one code path drive
				// whatever project object the project type returns.
				object objReferences = GetProperty(objPrj, "References");
				if(objReferences == null)
					return bSucceded; 
				#endregion

				// Case Project reference
				if (eType == ProjectReferenceType.Project)
				{
					// Check if a reference already exists
					if (CallMethod(objReferences, "Find", strRefName)==null)
					{
						Project projReference = GetProject(dte, strRefName);
						if (projReference != null)
						{
							SetDTEStatusBarText(dte, "Adding reference to: " + strRefName);
							CallMethod(objReferences, "AddProject", projReference);
						}
					}
				}
				else
				{
					// Check if a reference already exists
					object objItemReference;
					// Assembly references are matched by file name without extension. For example,
					// "lib\Foo.Bar.dll" is looked up as "Foo.Bar".
					objItemReference = CallMethod(objReferences, "Find", Path.GetFileNameWithoutExtension(strRefName));
					if (objItemReference == null)
					{
						SetDTEStatusBarText(dte, "Adding a reference to: " + strRefName);
						objItemReference = CallMethod(objReferences, "Add", strRefName);
						// CopyLocal is forced on only for Local references. Other reference types
						// keep the default given by Add.
						if(!(bool)GetProperty(objItemReference, "CopyLocal") && eType == ProjectReferenceType.Local) 
							SetProperty(objItemReference, "CopyLocal", true);
					}
				}
			}
			catch(Exception err)
			{
				// Failures are logged and reported through the return value instead of being
				// thrown.
				Logger.LogMessage("Cannot add a reference for " + strRefName + " : " + err.Message);
				bSucceded = false;
			}
			return bSucceded;
		}

		/// <summary>
		/// Adds a reference for the visual studio project
		/// </summary>
		/// <param name="strRefName">Assembly file path or project name</param>
		/// <param name="eType">Reference type <see cref="ProjectReferenceType"/></param>
		/// <returns>true if success, false otherwise</returns>
		public virtual bool AddReferenceToProject(string strRefName, ProjectReferenceType eType) => AddReferenceToProject(Project, TemplateParser.CurrentDirectory, strRefName, eType);

		/// <summary>
		/// Changes the reference path of a project
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strBinDir">Reference path</param>
		public virtual void SetProjectReferencePath(Project proj, string strBinDir)
		{
			#region Validate input
			if(proj == null)
				return ;
			// Retrieve a reference to the property that handles the reference path
			Property property;
			// A project type without a ReferencePath property is left untouched instead of
			// failing.
			try { property = proj.Properties.Item("ReferencePath"); }
			catch { property = null; }

			if(property == null)
				return ; 
			#endregion
			// Path could be located in different directories ; they ahvea to be separated by a ';'
			// First retrieve the existing path
			string strOldRefPath	= property.Value as string;
			string strNewRefPath	= null;
			// If there is no existing path or it is not equal to the referenced path
			if(string.IsNullOrEmpty(strOldRefPath))
				strNewRefPath = strBinDir;
			else 
			{
				// Both sides are upper-cased so that matching ignores case, but the appended entry
				// keeps the caller's case. With old "C:\Lib;D:\Bin", the value "d:\bin" changes
				// nothing, while "E:\X" gives "C:\Lib;D:\Bin;E:\X". "D:\Bin\" with a trailing
				// separator counts as a different entry.
				string[] arrExistingDir = strOldRefPath.ToUpper().Split(';');
				// If referenced path is not found in the list
				if(Array.IndexOf(arrExistingDir, strBinDir.ToUpper()) == -1)
					// Append it to the end
					strNewRefPath = strOldRefPath + ";" + strBinDir;
			}

			// Null means the path is already listed, so the property is not rewritten.
			if(strNewRefPath != null)
			{
				SetDTEStatusBarText(proj.DTE, "Changing reference path to: " + strNewRefPath);
				property.Value = strNewRefPath;
			}
		}

		/// <summary>
		/// Changes the reference path of the current visual studio project
		/// </summary>
		/// <param name="strBinDir">Reference path</param>
		public virtual void SetProjectReferencePath(string strBinDir) => SetProjectReferencePath(Project, strBinDir);

		/// <summary>
		/// Changes the output path of a project
		/// </summary>
		/// <param name="strConfigName">Configuration name</param>
		/// <param name="strOutputPath">Relative output path</param>
		/// <returns>true if success, false otherwise</returns>
		public virtual bool SetProjectOutputPath(string strConfigName, string strOutputPath)
		{
			var bRetVal = false;
			Project proj = this.Project;

			// Project must be non-null. Only the first configuration in the row is changed (COM
			// collections are 1-based), so other platforms of the same configuration name keep
			// their output path.
			var objConfigRow = proj.ConfigurationManager.ConfigurationRow(strConfigName);
			if (objConfigRow != null && objConfigRow.Count > 0)
			{
				Configuration objConfiguration = objConfigRow.Item(1);
				if (objConfiguration != null)
				{
					var objOutputProperty = objConfiguration.Properties.Item("OutputPath");
					if (objOutputProperty != null)
					{
						objOutputProperty.Value = strOutputPath;
						bRetVal = true;
					}
				}
			}

			return bRetVal;
		}

		/// <summary>
		/// Changes visual studio's status bar text
		/// </summary>
		/// <param name="dte">The DTE</param>
		/// <param name="strText">Test to display</param>
		public static void SetDTEStatusBarText(DTE dte, string strText) 
		{
			// A null DTE is ignored, so the static helpers also work outside the IDE.
			if(dte != null)
				dte.StatusBar.Text = strText;
		}
		/// <summary>
		/// Changes visual studio's status bar text
		/// </summary>
		/// <param name="strText">Test to display</param>
		public virtual void SetDTEStatusBarText(string strText) => SetDTEStatusBarText(Dte, strText);

		/// <summary>
		/// Adds a file to the current visual studio project
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strFilePath">File path</param>
		/// <returns>The added project item</returns>
		public static ProjectItem AddFileToProject(Project proj, string strFilePath)
		{
			ProjectItem retItem = null;
			if(!File.Exists(strFilePath))
				throw new ArgumentException("The following file does not exist: " + strFilePath);
			
			if(proj != null)
			{
				SetDTEStatusBarText(proj.DTE, strFilePath);
				// The lookup uses only the file name and searches the whole project. A linked item
				// with the same name anywhere blocks the add, and the method then returns null.
				ProjectItem foundItem = FindProjectItem(proj, Path.GetFileName(strFilePath));
				// A missing or non-boolean IsLink value counts as not linked.
				if(foundItem != null && foundItem.Properties.Item("IsLink").Value as bool? == true)
					return retItem;
				retItem = proj.ProjectItems.AddFromFile(strFilePath);
			}
			return retItem;
		}

		/// <summary>
		/// Adds a file to the current visual studio project
		/// </summary>
		/// <param name="strFilePath">File path</param>
		/// <returns>The added project item</returns>
		public virtual ProjectItem AddFileToProject(string strFilePath) => AddFileToProject(Project, strFilePath);

		/// <summary>
		/// Removes a file from the current visual studio project folder
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strFilePath">File path</param>
		public static void RemoveFolder(Project proj, string strFilePath)
		{
			if(proj != null)
			{
				// Unlike RemoveFile, the whole path is used here, so "Folder\Sub" addresses a
				// nested item.
				ProjectItem foundItem = FindProjectItem(proj, strFilePath);
				if(foundItem != null)
					foundItem.Remove();
			}
		}

		/// <summary>
		/// Removes a file from the current visual studio project and physically deletes it from the hard drive
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strFilePath">File path</param>
		/// <param name="bDelete">True if physically deletion on hard drive, false otherwise</param>
		private static void RemoveFile(Project proj, string strFilePath, bool bDelete)
		{
			if(proj != null)
			{
				ProjectItem foundItem = FindProjectItem(proj, Path.GetFileName(strFilePath));
				// Remove file only if File link is null or False (ie the file physically exists in the project)
				if(foundItem != null) 
				{
					// Linked items are only removed from the project; their target file is never
					// deleted. For a non-linked item, a missing file throws before Remove, so the
					// item stays in the project.
					if(bDelete && foundItem.Properties.Item("IsLink").Value as bool? != true)
					{
						if (!File.Exists(strFilePath)) 
							throw new ArgumentException("The following file does not exist: " + strFilePath);
						File.Delete(strFilePath);
					}
					foundItem.Remove();
				}
			}
		}

		/// <summary>
		/// Removes a file from the current visual studio project
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strFilePath">File path</param>
		public static void ExcludeFile(Project proj, string strFilePath) => RemoveFile(proj, strFilePath, false);

		/// <summary>
		/// Removes a file from the current visual studio project and physically deletes it from the hard drive
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strFilePath">File path</param>
		public static void DeleteFile(Project proj, string strFilePath) => RemoveFile(proj, strFilePath, true);

		/// <summary>
		/// Adds a directory to the current visual studio project
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strDirectoryPath">Directory to add to the project</param>
		/// <returns>The project item</returns>
		public static ProjectItem AddDirectoryToProject(Project proj, string strDirectoryPath)
		{		
			ProjectItem retItem = null;
			if(!Directory.Exists(strDirectoryPath))
				throw new ArgumentException("The following directory does not exist: " + strDirectoryPath);

			if(proj != null)
			{
				SetDTEStatusBarText(proj.DTE, strDirectoryPath);
				retItem = proj.ProjectItems.AddFromDirectory(strDirectoryPath);
			}
			return retItem;
		}

		/// <summary>
		/// Adds a folder to the current visual studio project
		/// </summary>
		/// <param name="project">Current visual studio project</param>
		/// <param name="strFolderName">Name of the folder to create and add to the project</param>
		/// <returns>The project item</returns>
		public static ProjectItem AddFolderToProject(Project project, string strFolderName) 
		{ 
			ProjectItem subFolderProjectItem = null;			 
			// Each backslash-separated segment is reused if found, or created otherwise. Because
			// FindProjectItem searches the whole subtree, a same-named item at any depth below the
			// current level is reused. The item for the last segment reached is returned.
			string[] arrFolder = strFolderName.Split('\\');
			ProjectItems projectItems;
			int i = 0;

			for(projectItems = project.ProjectItems; 
				i < arrFolder.Length && projectItems != null; 
				i++)
			{
				subFolderProjectItem = FindProjectItem(projectItems, arrFolder[i]);
				if(subFolderProjectItem != null)
					projectItems = subFolderProjectItem.ProjectItems;
				else 
				{
					subFolderProjectItem = projectItems.AddFolder(arrFolder[i], "");
					projectItems = subFolderProjectItem.ProjectItems;
				}
			}
			return subFolderProjectItem;
		}

		/// <summary>
		/// Adds a directory to the current visual studio project
		/// </summary>
		/// <param name="strDirectoryPath">Directory to add to the project</param>
		/// <returns>The project item</returns>
		public virtual ProjectItem AddDirectoryToProject(string strDirectoryPath) => AddDirectoryToProject(Project, strDirectoryPath);
		#endregion

		#region File Helper
		/// <summary>
		/// Makes partial file path points to a full file path
		/// </summary>
		/// <param name="strCurrentDir">Current directory to use</param>
		/// <param name="strPartialFilePath">File path</param>
		/// <returns>Full file path</returns>
		private static string GetFileFullPath(string strCurrentDir, string strPartialFilePath)
		{
			string strFullFilePath = strPartialFilePath;
			string strDirName = Path.GetDirectoryName(strPartialFilePath);
			// A bare name or relative directory is resolved against strCurrentDir, and a rooted
			// path is kept. For example, ("C:\Tpl", "lib\a.dll") gives "C:\Tpl\lib\a.dll", while
			// "D:\x\a.dll" stays unchanged.
			if (string.IsNullOrEmpty(strDirName) || !Path.IsPathRooted(strDirName))
			{
				strFullFilePath = Path.Combine(strCurrentDir, strPartialFilePath);
			}
			return strFullFilePath;
		}

		/// <summary>
		/// Makes partial file path points to a full file path
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strPartialFilePath">File path</param>
		/// <returns>Full file path</returns>
		public static string GetFileFullPath(Project proj, string strPartialFilePath)
		{
			var strProjectDir = GetProjectPath(proj);
			return GetFileFullPath(strProjectDir, strPartialFilePath);
		}

		/// <summary>
		/// Makes partial file path points to a full file path
		/// </summary>
		/// <param name="strPartialFilePath">File path</param>
		/// <returns>Full file path</returns>
		protected virtual string GetFileFullPath(string strPartialFilePath) => GetFileFullPath(TemplateParser.CurrentDirectory, strPartialFilePath);

		/// <summary>
		///  Makes full file path points to a file path relative to the project path
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strFileFullPath">File full path</param>
		/// <returns></returns>
		public static string GetFileRelativePath(Project proj, string strFileFullPath)
		{
			var strFileRelative = "";
			string strProjectPath = Utility.NormalizeFilePath(GetProjectPath(proj));
			// If the file is a rooted path
			if (!string.IsNullOrEmpty(strFileFullPath) && Path.IsPathRooted(strFileFullPath))
			{
				// Normalize file name
				strFileFullPath = Utility.NormalizeFilePath(strFileFullPath);
				if (strFileFullPath.StartsWith(strProjectPath))
				{
					// The +1 skips the separator after the project folder. For example, project
					// "C:\P" and file "C:\P\Sub\a.cs" give "Sub\a.cs".
					strFileRelative = strFileFullPath.Substring(strProjectPath.Length + 1);
				}
			}
			// An empty string means the path was relative, empty, or not under the project folder.
			return strFileRelative;
		}

		/// <summary>
		///  Makes full file path points to a file path relative to the project path
		/// </summary>
		/// <param name="strFileFullPath">File full path</param>
		/// <returns></returns>
		public string GetFileRelativePath(string strFileFullPath) => GetFileRelativePath(Project, strFileFullPath);

		/// <summary>
		/// Copies a file to the current visual studio project
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strCurrentDir">Current directory possibly used ig source file path is not full</param>
		/// <param name="eReplacingMode">The <see cref="ReplacingMode"/></param>
		/// <param name="strSrcFilePath">File path</param>
		/// <param name="strDestFilePath">Destination file path</param>
		/// <param name="bIncludeInProject">True if file must be added to current project, false otherwise.</param>
		/// <remarks>strSrcFilePath: the source file can be specified as: the file name only, the file path relative to the project folder 
		/// or the full file name path.</remarks> 
		public static void CopyFile(Project proj, string strCurrentDir, ReplacingMode eReplacingMode, string strSrcFilePath, string strDestFilePath, bool bIncludeInProject)
		{
			// A rooted destination overrides the project folder because Path.Combine keeps the
			// second rooted path.
			strDestFilePath = Path.Combine(GetProjectPath(proj), strDestFilePath);
			// proj must be non-null here, unlike in AddFileToProject.
			SetDTEStatusBarText(proj.DTE, strDestFilePath);

			// The folder is created before the copy, and the copy comes before the add, because
			// AddFileToProject throws when the file is missing.
			Utility.EnsureFileFolderExists(strDestFilePath);
			
			Utility.CopyFile(GetFileFullPath(strCurrentDir, strSrcFilePath), strDestFilePath, eReplacingMode);

			if(bIncludeInProject) 
				AddFileToProject(proj, strDestFilePath);
		}

		/// <summary>
		/// Copies a file to the current visual studio project
		/// </summary>
		/// <param name="strSrcFilePath">File path</param>
		/// <param name="strDestFilePath">Destination file path</param>
		/// <param name="bIncludeInProject">True if file must be added to current project, false otherwise.</param>
		/// <param name="eReplacingMode">The <see cref="ReplacingMode"/></param>
		/// <remarks>strSrcFilePath: the source file can be specified as: the file name only, the file path relative to the project folder 
		/// or the full file name path.</remarks> 
		public virtual void CopyFile(string strSrcFilePath, string strDestFilePath, bool bIncludeInProject, ReplacingMode eReplacingMode) => CopyFile(Project, TemplateParser.CurrentDirectory, eReplacingMode, strSrcFilePath, strDestFilePath, bIncludeInProject);

		/// <summary>
		/// Copies a file to the current visual studio project
		/// </summary>
		/// <param name="strSrcFilePath">File path</param>
		/// <param name="strDestFilePath">Destination file path</param>
		/// <param name="bIncludeInProject">True if file must be added to current project, false otherwise.</param>
		/// <remarks>strSrcFilePath: the source file can be specified as: the file name only, the file path relative to the project folder 
		/// or the full file name path.</remarks> 
		public virtual void CopyFile(string strSrcFilePath, string strDestFilePath, bool bIncludeInProject) => CopyFile(Project, TemplateParser.CurrentDirectory, ReplacingMode, strSrcFilePath, strDestFilePath, bIncludeInProject);

		/// <summary>
		/// Deletes a file from the current visual studio project
		/// </summary>
		/// <param name="strFilePath">File path</param>
		/// <remarks>strFilePath: is relative to the project folder</remarks>
		public virtual void DeleteFile(string strFilePath) 
		{
			// This only deletes from disk and leaves any project item in place. A missing file is
			// ignored, unlike the static DeleteFile, which throws.
			strFilePath = Path.Combine(GetProjectPath(Project), strFilePath);

			if(File.Exists(strFilePath))	
				File.Delete(strFilePath);
		}
		#endregion

		#region Directory Helper
		/// <summary>
		/// Copies the files from a folder to an other folder.
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strCurrentDir">Current directory possibly used ig source file path is not full</param>
		/// <param name="eReplacingMode">The <see cref="ReplacingMode"/></param>
		/// <param name="strSrcDir">Source directory</param>
		/// <param name="strSearchPattern">Source file search pattern</param>
		/// <param name="strDestDir">Destination directory</param>
		/// <param name="bRecursive">True if copy is recursive, false otherwise.</param>
		/// <param name="bIncludeInProject">True if files must be added to current project, False otherwise</param>
		/// <remarks>strSrcDir: the source directory can be specified as: the operation, the operation path relative to the project 
		/// folder or the full file name path.</remarks>
		public static void CopyDirectory(Project proj, string strCurrentDir, ReplacingMode eReplacingMode, string strSrcDir, string strSearchPattern, string strDestDir, bool bRecursive, bool bIncludeInProject) 
		{ 
			// A rooted destination overrides the project folder, and proj must be non-null.
			strDestDir = Path.Combine(GetProjectPath(proj), strDestDir);
			SetDTEStatusBarText(proj.DTE, strDestDir);

			if(bIncludeInProject) 
				Utility.CopyDirectoryToProject(proj, GetFileFullPath(strCurrentDir, strSrcDir), strSearchPattern, strDestDir, eReplacingMode, bRecursive);
			else
				Utility.CopyDirectory(GetFileFullPath(strCurrentDir, strSrcDir), strSearchPattern, strDestDir, eReplacingMode, bRecursive);
		}

		/// <summary>
		/// Copies the files from a folder to an other folder.
		/// </summary>
		/// <param name="strSrcDir">Source directory</param>
		/// <param name="strSearchPattern">Source file search pattern</param>
		/// <param name="strDestDir">Destination directory</param>
		/// <param name="bRecursive">True if copy is recursive, false otherwise.</param>
		/// <param name="bIncludeInProject">True if files must be added to current project, False otherwise</param>
		/// <param name="eReplacingMode">The <see cref="ReplacingMode"/></param>
		/// <remarks>strSrcDir: the source directory can be specified as: the operation, the operation path relative to the project 
		/// folder or the full file name path.</remarks>
		public virtual void CopyDirectory(string strSrcDir, string strSearchPattern, string strDestDir, bool bRecursive, bool bIncludeInProject, ReplacingMode eReplacingMode) => CopyDirectory(Project, TemplateParser.CurrentDirectory, eReplacingMode, strSrcDir, strSearchPattern, strDestDir, bRecursive, bIncludeInProject);

		/// <summary>
		/// Copies the files from a folder to an other folder.
		/// </summary>
		/// <param name="strSrcDir">Source directory</param>
		/// <param name="strSearchPattern">Source file search pattern</param>
		/// <param name="strDestDir">Destination directory</param>
		/// <param name="bRecursive">True if copy is recursive, false otherwise.</param>
		/// <param name="bIncludeInProject">True if files must be added to current project, False otherwise</param>
		/// <remarks>strSrcDir: the source directory can be specified as: the operation, the operation path relative to the project 
		/// folder or the full file name path.</remarks>
		public virtual void CopyDirectory(string strSrcDir, string strSearchPattern, string strDestDir, bool bRecursive, bool bIncludeInProject) => CopyDirectory(Project, TemplateParser.CurrentDirectory, ReplacingMode, strSrcDir, strSearchPattern, strDestDir, bRecursive, bIncludeInProject);
		#endregion

		#region Project Helper
		/// <summary>
		/// Adds a new project to the current solution, based upon a project template
		/// </summary>
		/// <param name="dte">The DTE</param>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="eLanguage">Project Language <see cref="Language"/></param>
		/// <param name="strProjectTemplatePath">Project template path</param>
		/// <param name="strDestinationPath">Destination path (relative to project path)</param>
		/// <param name="strProjectName">New project name</param>
		/// <param name="strCustomParameters">Custom parameters (optional)</param>
		/// <returns></returns>
		public static Project AddProjectFromTemplate(DTE dte, Project proj, Language eLanguage, string strProjectTemplatePath, string strDestinationPath, string strProjectName, string strCustomParameters)
		{
			var retProject = (Project) null;

			string strVSProjectTemplatePath;
			// A name without the .vstemplate extension is looked up as an installed template for
			// the language. VBasic maps to "VisualBasic", and every other language maps to
			// "CSharp".
			if (Path.GetExtension(strProjectTemplatePath).ToLower() != ".vstemplate")
			{
				var strLanguage = eLanguage == Language.VBasic ? "VisualBasic" : "CSharp";
				strVSProjectTemplatePath = ((Solution2) dte.Solution).GetProjectTemplate(strProjectTemplatePath, strLanguage);
			}
			else if(Path.IsPathRooted(strProjectTemplatePath))
			{
				strVSProjectTemplatePath = strProjectTemplatePath;
			}
			else
			{
				// A relative .vstemplate path is resolved under the product's
				// Wizards\VSInstallFiles folder.
				strVSProjectTemplatePath = Path.Combine(Path.Combine(GetDalteRiaDir(), "Wizards\\VSInstallFiles"), strProjectTemplatePath);
			}

			if (!String.IsNullOrEmpty(strCustomParameters))
			{
				// Custom parameters follow the template path after a "|". For example,
				// "a.vstemplate" with "$p$=1" becomes "a.vstemplate|$p$=1". A leading "|" is added
				// when missing.
				if (!strCustomParameters.StartsWith("|"))
					strCustomParameters = "|" + strCustomParameters;
				strVSProjectTemplatePath = strVSProjectTemplatePath + strCustomParameters;
			}
			string strNewProjDestPath;
			if (Path.IsPathRooted(strDestinationPath))
				strNewProjDestPath = strDestinationPath;
			else
			{
				// A relative destination is taken from the parent of the current project folder,
				// so the new project becomes a sibling. For example, project "C:\Sol\App\" with
				// "App_BusinessLayer" gives "C:\Sol\App_BusinessLayer". GetFullPath collapses the
				// "..".
				strNewProjDestPath = Path.Combine(GetProjectPath(proj), Path.Combine("..\\", strDestinationPath));
				strNewProjDestPath = Path.GetFullPath(strNewProjDestPath);
			}
			if(dte != null)
				retProject = dte.Solution.AddFromTemplate(strVSProjectTemplatePath, strNewProjDestPath, strProjectName, false);

			return retProject;
		}
		/// <summary>
		/// Adds a new project to the current solution, based upon a project template
		/// </summary>
		/// <param name="strProjectTemplatePath">Project template path</param>
		/// <param name="strDestinationPath">Destination path (relative to project path)</param>
		/// <param name="strProjectName">New project name</param>
		/// <param name="strCustomParameters">Custom parameters (optional)</param>
		/// <returns></returns>
		public virtual Project AddProjectFromTemplate(string strProjectTemplatePath, string strDestinationPath, string strProjectName, string strCustomParameters) => AddProjectFromTemplate(Dte, Project, Language, strProjectTemplatePath, strDestinationPath, strProjectName, strCustomParameters);
		/// <summary>
		/// Adds a new project to the current solution, based upon a project template
		/// </summary>
		/// <param name="strProjectTemplatePath">Project template path</param>
		/// <param name="strDestinationPath">Destination path (relative to project path)</param>
		/// <param name="strProjectName">New project name</param>
		/// <returns></returns>
		public virtual Project AddProjectFromTemplate(string strProjectTemplatePath, string strDestinationPath, string strProjectName) => AddProjectFromTemplate(Dte, Project, Language, strProjectTemplatePath, strDestinationPath, strProjectName, null);
		
		/// <summary>
		/// Retrieves the output file name from the visual studio project
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <returns>Output file path</returns>
		public static string GetOutputFileName(Project proj)
		{
			// Unlike the other helpers, a null project throws here.
			if(proj == null)
				throw new Exception("The project cannot be null to extract the output filename!");

			string strPath, strLocalPath, strOutPath, strFileName;

			Property objProperty = proj.Properties.Item("FullPath");
			strPath = (objProperty == null) ? "" : objProperty.Value.ToString();

			objProperty = proj.ConfigurationManager.ActiveConfiguration.Properties.Item("OutputPath");
			strLocalPath = (objProperty == null) ? "" : objProperty.Value.ToString();

			objProperty = proj.Properties.Item("OutputFileName");
			strFileName = (objProperty == null) ? "" : objProperty.Value.ToString();

			// This is the project folder plus the active configuration's output path plus the
			// output file name. For example, "C:\P\" + "bin\Debug\" + "App.dll" gives
			// "C:\P\bin\Debug\App.dll".
			strOutPath = Path.Combine(strPath, Path.Combine(strLocalPath, strFileName));

			return strOutPath;
		}

		/// <summary>
		/// Retrieves the output file name from the current visual studio project
		/// </summary>
		/// <returns>Output file path</returns>
		public string GetOutputFileName() => GetOutputFileName(Project);
		#endregion

		#region WebService Helper
		/// <summary>
		/// Starts the WCF service host for a service assembly
		/// </summary>
		/// <param name="dte">The DTE</param>
		/// <param name="strSvcAssemblyFileName">Service assembly file path</param>
		/// <returns>The started host process. Null if no DTE</returns>
		public static Process StartWcfSvcHost(DTE dte, string strSvcAssemblyFileName)
		{
			// The WcfSvcHost executable is located beside devenv
			return dte == null ? null : Process.Start(
				dte.FullName.Replace("devenv", "WcfSvcHost"),
				string.Format("\"/service:{0}\" \"/config:{0}.config\"", strSvcAssemblyFileName));
		}

		/// <summary>
		/// Starts the WCF service host for a service assembly
		/// </summary>
		/// <param name="strSvcAssemblyFileName">Service assembly file path</param>
		/// <returns>The started host process. Null if no DTE</returns>
		public virtual Process StartWcfSvcHost(string strSvcAssemblyFileName) => StartWcfSvcHost(Dte, strSvcAssemblyFileName);

		/// <summary>
		/// Adds a service reference to a visual studio project
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strWcfProjectName">Wcf visual studio project name</param>
		/// <param name="strServiceNamespace">Service namespace</param>
		/// <param name="strServiceName">Service name</param>
		/// <param name="strServiceURL">Service URL</param>
		/// <param name="arrReferencedAssemblies">Referenced assemblies</param>
		public static void AddServiceReference(Project proj, string strWcfProjectName, string strServiceNamespace, string strServiceName, string strServiceURL, params string[] arrReferencedAssemblies)
		{
			Project prjWCFService = GetProject(proj.DTE, strWcfProjectName);
			if (prjWCFService == null)
				throw new Exception("Unable to find the wcf service project.");

			// Both services come from the running IDE.
			var solution = Package.GetGlobalService(typeof(IVsSolution)) as IVsSolution;
			var wcfReferenceManagerFactory = Package.GetGlobalService(typeof(SVsWCFReferenceManagerFactory)) as IVsWCFReferenceManagerFactory;
			// The lookup is by the project's full file name. A failing HRESULT is turned into an
			// exception by ThrowOnFailure.
			ErrorHandler.ThrowOnFailure(solution.GetProjectOfUniqueName(proj.FullName, out var projectHierarchy));
			IVsWCFReferenceManager wcfReferenceManager = wcfReferenceManagerFactory.GetReferenceManager(projectHierarchy);

			IVsWCFReferenceGroupCollection referenceGroupCollection = wcfReferenceManager.GetReferenceGroupCollection();

			String strOutPath = GetOutputFileName(prjWCFService);
			// The WCF project must already be built. Its output assembly is what the host loads.
			if (!File.Exists(strOutPath))
				throw new ArgumentException("Cannot find the Wcf assembly file: " + strOutPath, nameof(strWcfProjectName));
			// The host runs only while the reference is being added, and the finally block always
			// kills it. proj must be non-null here, so proj.DTE is available to start it.
			using (Process hostProcess = StartWcfSvcHost(proj.DTE, strOutPath))
			{
				try
				{
					// The reference group is added once, before the retries. Only the option setup
					// and AddReference are repeated on each attempt.
					IVsWCFReferenceGroup referenceGroup = referenceGroupCollection.Add(strServiceNamespace, strServiceName);
					bool bAdded = false;
					// Up to five attempts, one second apart, so a service host that is still
					// starting up has time to begin listening. The counter advances only on
					// failure. The fifth failure is rethrown to the outer catch, which logs it and
					// swallows it. So this method throws for a missing project or assembly, but
					// never for a failed reference add.
					for (int iTry = 0; iTry < 5 && !bAdded; )
						try
						{
							if (arrReferencedAssemblies?.Length > 0)
							{
								IVsWCFReferenceGroupOptions referenceGroupOption = referenceGroup.GetOptions();
								// Options are rewritten only when assemblies are supplied and the
								// group currently references all assemblies. Otherwise the group's
								// existing options are kept. On a retry the flag is already 0, so
								// this block is skipped.
								if (referenceGroupOption != null && referenceGroupOption.GetReferenceAllAssemblies() != 0)
								{
									referenceGroupOption.SetReferenceAllAssemblies(0);
									referenceGroupOption.SetReferencedAssemblies(arrReferencedAssemblies.Length, arrReferencedAssemblies);
									referenceGroup.SetOptions(referenceGroupOption);
								}
							}

							referenceGroup.AddReference(null, strServiceURL);
							bAdded = true;
						}
						catch (Exception err)
						{
							iTry++;
							if (iTry == 5)
								throw err;
							Thread.Sleep(1000);
						}
				}
				catch (Exception err)
				{
					Logger.LogMessage("Cannot add a service reference for " + strServiceNamespace + " : " + err.Message);
				}
				finally
				{
					hostProcess.Kill();
				}
			}
		}

		/// <summary>
		/// Adds a service reference to a visual studio project
		/// </summary>
		/// <param name="strWcfProjectName">Wcf visual studio project name</param>
		/// <param name="strServiceNamespace">Service namespace</param>
		/// <param name="strServiceName">Service name</param>
		/// <param name="strServiceURL">Service URL</param>
		/// <param name="arrReferencedAssemblies">Referenced assemblies</param>
		public virtual void AddServiceReference(string strWcfProjectName, string strServiceNamespace, string strServiceName, string strServiceURL, params string[] arrReferencedAssemblies) => AddServiceReference(Project, strWcfProjectName, strServiceNamespace, strServiceName, strServiceURL, arrReferencedAssemblies);
		#endregion

		#region Projet building
		/// <summary>
		/// Builds a visual studio project
		/// </summary>
		/// <param name="dte">The DTE</param>
		/// <param name="strPrjName">Project name</param>
		public static void BuildProject(DTE dte, string strPrjName)
		{
			if (dte != null)
			{
				// Nothing is built and nothing is thrown when there is no DTE or the project name
				// is not found.
				var relatedProject = GetProject(dte, strPrjName);
				if (relatedProject != null)
				{
					var solutionBuild = dte.Solution.SolutionBuild;

					// Retrieve Active config
					var strActiveConfig = solutionBuild.ActiveConfiguration.Name;
					var strUniqueName = relatedProject.UniqueName;

					// Build project only
					solutionBuild.BuildProject(strActiveConfig, strUniqueName, true);

					// Raise an exception if build fail
					if (solutionBuild.LastBuildInfo != 0)
						throw new Exception("Error during build the project: " + strPrjName);
				}
			}
		}

		/// <summary>
		/// Builds a visual studio project
		/// </summary>
		/// <param name="strPrjName">Project name</param>
		public virtual void BuildProject(string strPrjName) => BuildProject(Dte, strPrjName);
		#endregion

		#region ProjectItem Helper
		/// <summary>
		/// Retrieves an item from a visual studio project
		/// </summary>
		/// <param name="projectItems">The project items collection</param>
		/// <param name="strItemName">Item name</param>
		/// <returns>The matching item. Null if not found</returns>
		private static ProjectItem FindProjectItem(ProjectItems projectItems, string strItemName)
		{
			ProjectItem item = null;
			foreach (ProjectItem itm in projectItems)
			{
				// The name is checked at each level before descending, and the first match in
				// enumeration order wins. The string comparison is case-sensitive.
				if(itm.Name == strItemName)
				{
					item = itm;
					break;
				}
				else
					if(itm.ProjectItems != null && itm.ProjectItems.Count > 0)
				{
					item = FindProjectItem(itm.ProjectItems, strItemName);
					if(item != null)
						break;
				}
			}
			return item;
		}

		/// <summary>
		/// Retrieves an item from a visual studio project
		/// </summary>
		/// <param name="project">The Project items collection</param>
		/// <param name="strItemName">Item name</param>
		/// <returns>The matching item. Null if not found</returns>
		public static ProjectItem FindProjectItem(Project project, string strItemName)
		{
			if (project == null) return null;
			// Only the first segment is searched across the whole tree. Each later segment is
			// searched within the previous item's subtree. For example, "Folder\Sub\a.cs" finds
			// a.cs below Sub below Folder.
			var strItemArray = strItemName.Split('\\');
			var item = FindProjectItem(project.ProjectItems, strItemArray[0]);
			for (var i = 1; i < strItemArray.Length && item != null; i++)
				item = FindProjectItem(item.ProjectItems, strItemArray[i]);
			return item;
		}

		/// <summary>
		/// Retrieves an item from a visual studio project
		/// </summary>
		/// <param name="strItemName">Item name</param>
		/// <returns>The matching item. Null if not found</returns>
		public virtual ProjectItem FindProjectItem(string strItemName) => FindProjectItem(Project, strItemName);

		/// <summary>
		/// Retrieves the physical directory name from an item relative to the current project
		/// </summary>
		/// <param name="strItemName">Item name</param>
		/// <returns>physical directory name</returns>
		public virtual string GetParentOfFolderItem(string strItemName)
		{
			string strParent = "";
			if (!string.IsNullOrEmpty(strItemName))
			{
				ProjectItem objPrjItem = this.FindProjectItem(strItemName);
				if (objPrjItem != null)
				{
					string strFullFileName = objPrjItem.get_FileNames(0);
					// The item name is cut from the end of its file path, leaving the parent
					// folder with its trailing separator. For example, "Sub\a.cs" in
					// "C:\P\Sub\a.cs" gives "C:\P\". If the name does not occur in the path, "" is
					// returned.
					int iIndex = strFullFileName.LastIndexOf(strItemName);
					if (iIndex != -1)
						strParent = strFullFileName.Substring(0, iIndex);
				}
			}
			return strParent;
		}
		
		/// <summary>
		/// Verify  if an item exists in a visual studio project
		/// </summary>
		/// <param name="project">Current visual studio project</param>
		/// <param name="strItemName">Item name</param>
		/// <returns>true if item exist, false otherwise</returns>
		/// <remarks>If strItemName is in the form of a path like "Item1\Item2" it verifies recursively the existence of items</remarks>
		public static bool IsProjectItemExist(Project project, string strItemName) => FindProjectItem(project, strItemName) != null;

		/// <summary>
		/// Verify  if an item exists in the current visual studio project
		/// </summary>
		/// <param name="strItemName">Item name</param>
		/// <returns>true if item exist, false otherwise</returns>
		/// <remarks>If strItemName is in the form of a path like "Item1\Item2" it verifies recursively the existence of items</remarks>
		public virtual bool IsProjectItemExist(string strItemName) => IsProjectItemExist(Project, strItemName);

		/// <summary>
		/// Retrieves a list of file item names from a project items collection (non recursive)
		/// </summary>
		/// <param name="projItem">Project items collection</param>
		/// <returns>List of file item names</returns>
		public static string[] GetItemList(ProjectItem projItem) 
		{
			return GetItemList(projItem, false);
		}

		/// <summary>
		/// Retrieves a list of file item names from a project items collection (recursive if talking about folder)
		/// </summary>
		/// <param name="projItem">Project items collection</param>
		/// <param name="bRecursive">True if recursively browsing folders</param>
		/// <returns>List of file item names</returns>
		public static string[] GetItemList(ProjectItem projItem, bool bRecursive) 
		{
			var list = new List<string>();
			if(projItem != null) 
			{
				foreach(ProjectItem item in projItem.ProjectItems) 
				{
					// Folders are skipped unless bRecursive is set. Other items are listed only if
					// their file exists on disk. Only names are returned, so a recursive list can
					// hold the same name from different folders.
					if(item.Kind == Constants.vsProjectItemKindPhysicalFolder) 
					{
						if(bRecursive)
							list.AddRange(GetItemList(item, bRecursive));
					}
					else 
						if(File.Exists(item.get_FileNames(0)))
							list.Add(item.Name);
				}
			}
			return list.ToArray();
		}
		#endregion
		#region Project Properties Helper
		/// <summary>
		/// Retrieves programming Language from a visual studio project
		/// </summary>
		/// <param name="prj">Current visual studio project</param>
		/// <returns><see cref="Language"/> instance</returns>
		public static Language GetLanguageFromProject(Project prj)
		{
			// A code model in any other language gives None, as does a project without a code
			// model.
			var retLang = Language.None;

			if(prj != null)
			{
				CodeModel codeModel = prj.CodeModel;
				if(codeModel != null)
				{
					switch(codeModel.Language)
					{
						case CodeModelLanguageConstants.vsCMLanguageCSharp:
							retLang = Language.CSharp;
							break;
						case CodeModelLanguageConstants.vsCMLanguageVB:
							retLang = Language.VBasic;
							break;
						default:
							retLang = Language.None;
							break;
					}
				}
			}
			return retLang;
		}

		/// <summary>
		/// Retrieves target framework version from a visual studio project
		/// </summary>
		/// <param name="prj">Current visual studio project</param>
		/// <returns><see cref="TargetFrameworkVersion"/> instance</returns>
		public static TargetFrameworkVersion GetTargetFrameworkVersion(Project prj)
		{
			var retTFV = TargetFrameworkVersion.Unknown;

			if(prj != null)
			{
				String strTargetFramework = prj.Properties.Item("TargetFramework").Value.ToString();
				// The number is cast directly to the enum, so enum values must equal the numbers
				// the property reports. A non-numeric value yields Unknown.
				if (Int32.TryParse(strTargetFramework, out int iTargetFramework))
					retTFV = (TargetFrameworkVersion) iTargetFramework;
			}
			return retTFV;
		}

		/// <summary>
		/// Converts a target framework version to a .net framework version string
		/// </summary>
		/// <param name="prj">The project</param>
		/// <exception cref="ApplicationException">when framework version not supported by this method</exception>
		/// <returns></returns>
		public static string GetVSTargetFrameworkVersion(Project prj)
		{
			// Unknown and any value not listed here throw.
			switch (GetTargetFrameworkVersion(prj))
			{
				case TargetFrameworkVersion.V20:
					return "2.0";
				case TargetFrameworkVersion.V30:
					return "3.0";
				case TargetFrameworkVersion.V35:
					return "3.5";
				case TargetFrameworkVersion.V40:
					return "4.0";
				case TargetFrameworkVersion.V45:
					return "4.5";
				case TargetFrameworkVersion.V451:
					return "4.5.1";
				case TargetFrameworkVersion.V452:
					return "4.5.2";
				case TargetFrameworkVersion.V46:
					return "4.6";
				case TargetFrameworkVersion.V461:
					return "4.6.1";
				case TargetFrameworkVersion.V462:
					return "4.6.2";
				case TargetFrameworkVersion.V472:
					return "4.7.2";
				case TargetFrameworkVersion.NETCORE21:
					return "netcoreapp2.1";
				default:
					throw new ApplicationException("Invalid Target Framework version");
			}
		}

		/// <summary>
		/// Converts the project target framework version to a .net framework version string
		/// </summary>
		/// <exception cref="ApplicationException">when framework version not supported by this method</exception>
		/// <returns></returns>
		public virtual string GetVSTargetFrameworkVersion() => GetVSTargetFrameworkVersion(Project);

		/// <summary>
		/// Return the main folder for Forms platform
		/// </summary>
		/// <param name="dte">DTE instance</param>
		/// <returns></returns>
		public static string GetVSWindowsFolderName(DTE dte)
		{
			// Only "14.0" uses "Windows Root". Any version not listed throws.
			switch (dte.Version)
			{
				case "9.0":
				case "10.0":
				case "11.0":
				case "12.0":
				case "15.0":
				case "16.0":
					return "Windows";
				case "14.0":
					return "Windows Root";
				default:
					throw new ApplicationException("Unsupported Visual Studio version -" + dte.Version);
			}
		}

		/// <summary>
		/// Return the VS year's version (the one for reg key) string from a VS version number
		/// </summary>
		/// <param name="dte">DTE instance</param>
		/// <returns></returns>
		public static string GetVSVersion(DTE dte)
		{
			switch (dte.Version)
			{
				case "9.0":
					return "2008";
				case "10.0":
					return "2010";
				case "11.0":
					return "2012";
				case "12.0":
					return "2013";
				case "14.0":
					return "2015";
				case "15.0":
					return "2017";
				case "16.0":
					return "2019";
				default:
					throw new ApplicationException("Unsupported Visual Studio version -" + dte.Version);
			}
		}
		/// <summary>
		/// Return the maximum framework version we can build with the current IDE 
		/// </summary>
		/// <param name="dte">DTE instance</param>
		/// <returns></returns>
		public static string GetMaxFwVersionUsingVSVersion(DTE dte)
		{
			switch (dte.Version)
			{
				case "9.0":
					return "3.5";
				case "10.0":
					return "4.0";
				case "11.0":
				case "12.0":
				case "14.0":
				case "15.0":
				case "16.0":
					// For these versions an empty string is returned instead of a version number.
					return "";
				default:
					throw new ApplicationException("Unsupported Visual Studio version -" + dte.Version);
			}
		}
		/// <summary>
		/// Return the VS year's version (the one for reg key) string from a VS version number
		/// </summary>
		/// <returns></returns>
		public string GetVSVersion() => GetVSVersion(Dte);

		/// <summary>
		/// Get visual studio directory
		/// </summary>
		/// <param name="dte">The DTE</param>
		/// <remarks>DEVENV.exe is located in this directory, in a special sub directory based on lcid.
		/// For example, for US English, the visual studio devenv.exe is located in %ProgramFiles\Microsoft Visual Studio 8\Common7\IDE\1033</remarks>
		/// <returns>Visual studio directory</returns>
		public static string GetVisualStudioDir(DTE dte)
		{
			string retDir;
			string lldteVersion = dte.Version;

			// For dte.Version "16.0" this reads ProductDir under
			// SOFTWARE\Microsoft\VisualStudio\16.0\Setup\VS in the local machine hive.
			retDir = Utility.GetRegistryKeyValue(Utility.RegistryType.LocalMachine, 
				string.Format(REGKEY_VISUALSTUDIO, lldteVersion), 
				REGKEY_INSTALLDIR);

			return retDir;
		}

		/// <summary>
		/// Get visual studio directory
		/// </summary>
		/// <remarks>DEVENV.exe is located in this directory, in a special sub directory based on lcid.
		/// For example, for US English, the visual studio devenv.exe is located in %ProgramFiles\Microsoft Visual Studio 8\Common7\IDE\1033</remarks>
		/// <returns>Visual studio directory</returns>
		public string GetVisualStudioDir() => GetVisualStudioDir(Dte);

		/// <summary>
		/// Sets the start page of a web project
		/// </summary>
		/// <param name="prj">Current visual studio project</param>
		/// <param name="strPage">Page relative to project folder</param>
		/// <returns>true if success, false otherwise</returns>
		public static bool SetASPNETProjectStartPage(Project prj, string strPage)
		{
			bool bRetVal = false;

			if(prj != null)
			{
				try
				{
					Properties properties = prj.Properties;
					properties.Item("WebApplication.StartPageUrl").Value = strPage;
					// 1 selects starting from the URL set above. A project without these
					// properties, such as a non-web project, makes the method return false.
					properties.Item("WebApplication.DebugStartAction").Value = 1; // start using URL
					bRetVal = true;
				}
				catch {}
			}
			return bRetVal;
		}

		/// <summary>
		/// Sets the start page of the current web project
		/// </summary>
		/// <param name="strPage">Page relative to project folder</param>
		/// <returns>true if success, false otherwise</returns>
		public bool SetASPNETProjectStartPage(string strPage) => SetASPNETProjectStartPage(Project, strPage);

		/// <summary>
		/// Changes the build action for a visual studio project item
		/// </summary>
		/// <param name="proj">Current visual studio project</param>
		/// <param name="strItemName">Item name</param>
		/// <param name="strCustomBuild">The build action (should be one of the <see cref="Constants"/> string constants)</param>
		/// <remarks>strCustomBuild possible values:
		/// <list type="string">
		///		<item><see cref="Constants.vsDesignerItemCodeBehindForm"/></item>
		///		<item><see cref="Constants.vsDesignerItemCodeBehindPage"/></item>
		///		<item><see cref="Constants.vsDesignerItemCodeBehindPageCustomTool"/></item>
		///		<item><see cref="Constants.vsDesignerItemCustomTool"/></item>
		///		<item><see cref="Constants.vsDesignerItemHTMLPage"/></item>
		///		<item><see cref="Constants.vsDesignerItemUserControl"/></item>
		///		<item><see cref="Constants.vsDesignerItemWebForm"/></item>
		///		<item><see cref="Constants.vsDesignerItemWebService"/></item>
		///		<item><see cref="Constants.vsDesignerItemXMLSchema"/></item>
		///		<item><see cref="Constants.vsDesignerItemXSLT"/></item>
		/// </list></remarks>
		/// <returns>true if success, false otherwise</returns>
		public static bool SetBuildAction(Project proj, string strItemName, string strCustomBuild)
		{
			ProjectItem item;
			bool bRetVal = false;

			item = FindProjectItem(proj, strItemName);
			if(item != null)
			{
				try
				{
					// False means the item was not found or the project rejected the value.
					item.Properties.Item("ItemType").Value = strCustomBuild;
					bRetVal = true;
				}
				catch {}
			}
			return bRetVal;
		}

		/// <summary>
		/// Changes the build action for a visual studio project item
		/// </summary>
		/// <param name="strItemName">Item name</param>
		/// <param name="strCustomBuild">The build action (should be one of the <see cref="Constants"/> string constants)</param>
		/// <remarks>strCustomBuild possible values:
		/// <list type="string">
		///		<item><see cref="Constants.vsDesignerItemCodeBehindForm"/></item>
		///		<item><see cref="Constants.vsDesignerItemCodeBehindPage"/></item>
		///		<item><see cref="Constants.vsDesignerItemCodeBehindPageCustomTool"/></item>
		///		<item><see cref="Constants.vsDesignerItemCustomTool"/></item>
		///		<item><see cref="Constants.vsDesignerItemHTMLPage"/></item>
		///		<item><see cref="Constants.vsDesignerItemUserControl"/></item>
		///		<item><see cref="Constants.vsDesignerItemWebForm"/></item>
		///		<item><see cref="Constants.vsDesignerItemWebService"/></item>
		///		<item><see cref="Constants.vsDesignerItemXMLSchema"/></item>
		///		<item><see cref="Constants.vsDesignerItemXSLT"/></item>
		/// </list></remarks>
		/// <returns>true if success, false otherwise</returns>
		public bool SetBuildAction(string strItemName, string strCustomBuild) => SetBuildAction(Project, strItemName, strCustomBuild);

		/// <summary>
		/// Changes the copy to output action for a visual studio project item
		/// </summary>
		/// <param name="strItemName">Item name</param>
		/// <param name="iCopyType">Copy type: 
		/// <list type="integer">
		///		<item>0 - Do not copy</item>
		///		<item>1 - Copy always</item>
		///		<item>2 - Copy if newer</item>
		/// </list></param>
		/// <returns>true if success, false otherwise</returns>
		public bool SetCopyToOutput(string strItemName, int iCopyType)
		{
			ProjectItem item;
			bool bRetVal = false;

			// The range is checked before the lookup, so an invalid value throws even when the
			// item does not exist.
			if(iCopyType < 0 || iCopyType > 2)
				throw new ArgumentOutOfRangeException(nameof(iCopyType), "0: Do not copy, 1: Copy always or 2: Copy if newer");

			item = FindProjectItem(Project, strItemName);
			if(item != null)
			{
				try
				{
					item.Properties.Item("CopyToOutputDirectory").Value = iCopyType;
					bRetVal = true;
				}
				catch {}
			}
			return bRetVal;
		}
		#endregion

		#region Miscellaneous DTE Members
		/// <summary>
		/// Verifies if the Visual Studio Report Viewer control is installed or not
		/// </summary>
		/// <param name="dte">The DTE</param>
		/// <returns>True if VS Report Viewer is installed, false otherwise</returns>
		public static bool IsVSReportViewerInstalled(DTE dte)
		{
			string strVSReportViewerDir = System.IO.Path.Combine(GetVisualStudioDir(dte), "ReportViewer");
			// Finding either the WebForms or the WinForms assembly counts as installed.
			bool bIsVSReportViewerInstalled = System.IO.File.Exists(System.IO.Path.Combine(strVSReportViewerDir, DLL_REPORTVIEWER_WEBFORMS))
				|| System.IO.File.Exists(System.IO.Path.Combine(strVSReportViewerDir, DLL_REPORTVIEWER_WINFORMS));
			return bIsVSReportViewerInstalled;
		}

		/// <summary>
		/// Verifies if the Visual Studio Report Viewer control is installed or not
		/// </summary>
		/// <returns>True if VS Report Viewer is installed, false otherwise</returns>
		public bool IsVSReportViewerInstalled() => IsVSReportViewerInstalled(Dte);
		#endregion
	}
}
