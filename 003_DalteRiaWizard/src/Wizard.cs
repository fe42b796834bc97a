/*
 * Implements the Visual Studio template wizard hooks around a step-based UI and a template
 * generator. RunStarted captures the DTE, replacement values and custom parameters, then picks the
 * language and target project. It then either loads a saved context dictionary for automated tests
 * or shows the wizard dialog, cancelling the run if the dialog is dismissed. RunFinished runs the
 * generator and then stores the repository init info in the project. Wizard<T, U> fills both
 * phases with a fixed call order for which subclasses supply the pieces, and WizardContext reuses
 * the same hooks to build an editor parser outside a wizard run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;

using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using NuGet;

using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.UI;
using DalteRia.Wizard.UI.Steps;

using DalteRia.Wizard.UI.Engine;

using IOPath = System.IO.Path;
using UserControl = System.Windows.Controls.UserControl;
using Language = DalteRia.Wizard.Generator.Info.Language;

namespace DalteRia.Wizard
{
	#region WizardBase
	public  abstract  class WizardBase : IWizard
	{
		#region Methods

		#region Protected methods
		protected EnvDTE.DTE  m_dte;
		protected EnvDTE.Project  m_project;
		/// <summary>
		/// Shared between PrepareContext, the UI engine and the generator; it is created in
		/// RunStarted, so no other member can use it before that call.
		/// </summary>
		protected ContextDictionary  m_dictContext;
		/// <summary>
		/// Template parameter values passed in by Visual Studio; the lookups below read keys such
		/// as $rootname$ and $targetframeworkversion$ from it.
		/// </summary>
		protected Dictionary<string, string>  m_replacementsDictionary;
		protected WizardRunKind  m_runKind;
		protected object[]  m_customParams;

		protected abstract bool  LaunchWizardUI();

		protected abstract void  LaunchWizardGenerator();

		/// <summary>
		/// Returns a path only when it points to an existing file; File.Exists(null) is false, so a
		/// missing key also yields null and the UI runs.
		/// </summary>
		protected virtual string  TestContext
		{
			get
			{
				string  strTestContext = null;

				// Read the test context value from the replacementsDictionary
				if (!m_replacementsDictionary.TryGetValue("$DalteRiaTestContext$", out strTestContext))
				{
					// Bit of a hack. For some mysterious reason the replacement dictionsry doesn't contain the test context
					// variable when run by unit test. GetActiveProject is needed to retrieve the variable
					if (m_project != null && m_project.Globals.get_VariableExists("$DalteRiaTestContext$"))
						strTestContext = m_project.Globals["$DalteRiaTestContext$"] as string;
				}

				// Something went wrong. To be sure set it to null and it will show the UI
				if (!File.Exists(strTestContext)) strTestContext = null;

				return strTestContext;
			}
		}

		protected virtual TargetFrameworkVersion  GetTargetFrameworkVersion()
		{
			// Entries with targetframeworkversion were added in VS2010, and the string
			// just contains major and minor version. We disregard SP versions (like .4)
			TargetFrameworkVersion  eRetVal;
			string  strTargetFrameworkVersion;

			// Example: "4.5.1" maps to V451, while an unlisted value such as "4.7", or a missing
			// key, gives Unknown.
			if (!m_replacementsDictionary.TryGetValue("$targetframeworkversion$", out strTargetFrameworkVersion))
			{
				eRetVal = TargetFrameworkVersion.Unknown;
			}
			else
			{
				switch (strTargetFrameworkVersion)
				{
					case "2.0": eRetVal = TargetFrameworkVersion.V20; break;
					case "3.0": eRetVal = TargetFrameworkVersion.V30; break;
					case "3.5": eRetVal = TargetFrameworkVersion.V35; break;
					case "4.0": eRetVal = TargetFrameworkVersion.V40; break;
					case "4.5": eRetVal = TargetFrameworkVersion.V45; break;
					case "4.5.1": eRetVal = TargetFrameworkVersion.V451; break;
					case "4.5.2": eRetVal = TargetFrameworkVersion.V452; break;
					case "4.6": eRetVal = TargetFrameworkVersion.V46; break;
                    case "netcoreapp2.1": eRetVal = TargetFrameworkVersion.NETCORE21; break;
					default: eRetVal = TargetFrameworkVersion.Unknown; break;
				}
			}

			return eRetVal;
		}

		protected virtual string  GetAddNewItemFileName()
		{
			string  strFileName;

			// A missing $rootname$ key gives String.Empty rather than null.
			if (!m_replacementsDictionary.TryGetValue("$rootname$", out strFileName))
				strFileName = String.Empty;

			return strFileName;
		}

		/// <summary>
		/// Splits on both slash kinds and scans segments from the end, case-insensitively, stopping
		/// at the first language folder; segment 0 is never examined. Example:
		/// C:/T/CSharp/Web/x.vstemplate gives CSharp, and a path with no such folder gives
		/// Language.None.
		/// </summary>
		protected Language  GetLanguage(string strTemplateFileName)
		{
			Language  eRetVal = Language.None;
			string[]  arrPathParts = strTemplateFileName.Replace('\\', '/').Split(new char[] { '/' });

			// Look for the language folder, starting from the end of the path
			for (int iPart = arrPathParts.Length - 1; eRetVal == Language.None && iPart > 0; iPart--)
			{
				if (String.Compare(arrPathParts[iPart], "CSharp", true) == 0)
					eRetVal = Language.CSharp;
				else if (String.Compare(arrPathParts[iPart], "VisualBasic", true) == 0)
					eRetVal = Language.VBasic;
			}

			return eRetVal;
		}

		/// <summary>
		/// Turns an absolute template path into a portable form with placeholder variables. A path
		/// outside the Visual Studio install directory becomes an empty string, so the later
		/// replacements act on nothing. Example: with DTE at C:\VS\IDE\devenv.exe,
		/// C:\VS\IDE\Templates\a.vstemplate becomes $VsInstallDir$\Templates\a.vstemplate.
		/// </summary>
		protected string  GetTemplateFileName(string strTemplateFileName)
		{
			string  strRetVal, strVSVersion;
			string  strVSInstallDir = IOPath.GetDirectoryName(m_dte.FullName);

			// Replace the Visual Studio install directory by a variable
			if (strTemplateFileName.StartsWith(strVSInstallDir, StringComparison.OrdinalIgnoreCase))
				strRetVal = "$VsInstallDir$" + strTemplateFileName.Substring(strVSInstallDir.Length);
			else
				strRetVal = "";

			// Replace the Visual Studio version by a variable
			strVSVersion = HelperDTE.GetVSVersion(m_dte);
			strRetVal = strRetVal.Replace("VS" + strVSVersion + "V", "VS$VsVersion$V");

			// Replace the Visual Studio windows folder by a variable
			string  strVSWindowsFolder = HelperDTE.GetVSWindowsFolderName(m_dte);
			strRetVal = strRetVal.Replace("\\" + strVSWindowsFolder + "\\", "\\$VsWindowsDir$\\");

			// Replace the product version by a variable
			string  strRepVersion = String.Format("V{0}", Version.SDVERNUM / 10);
			strRetVal = strRetVal.Replace(strRepVersion + ".", "$RepVersion$.");

			return strRetVal;
		}
		#endregion

		#region IWizard methods
		public  virtual void  BeforeOpeningFile(ProjectItem projectItem)
		{
		}

		/// <summary>
		/// In a new-project run, this supplies the project that RunFinished uses when saving the
		/// init info.
		/// </summary>
		public  virtual void  ProjectFinishedGenerating(Project project)
		{
			m_project = project;
		}

		public  virtual void  ProjectItemFinishedGenerating(ProjectItem projectItem)
		{
		}

		/// <summary>
		/// After the generation, the repository settings of the run stay in the project
		/// (InfoDalteRiaInit.xml), without the password: the add-in commands make their
		/// design-time application from them (Application.GetApplicationForDesign).
		/// </summary>
		public  virtual void  RunFinished()
		{
			// Generation runs first; the init info is saved afterwards, and only when a project is
			// known and the context holds an init entry.
			LaunchWizardGenerator();
			object  initInfo;
			if (m_project != null && m_dictContext.TryGetValue(ContextDicEntryName.DalteRiaInitInfoEntry, out initInfo))
				InfoBase.SaveToFile(m_project, HelperDTE.GetProjectPath(m_project), null, "None", new InfoDalteRiaInit((InfoDalteRiaInit)initInfo) { Password = "" });
		}
		#endregion
		#endregion

		#region Public properties
		public Language  Language{ get; private set; }

		public string  LanguageExt
		{
			get
			{
				string  strExt = Utility.GetLanguageExtension(this.Language);
				return strExt;
			}
		}
		#endregion

		#region IWizard members
		public  virtual void  RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[]  customParams)
		{
			m_dte = automationObject as DTE;
			m_replacementsDictionary = replacementsDictionary;
			m_runKind = runKind;
			m_customParams = customParams;

			// customParams[0] is read as the template file path, and its folder names decide the
			// language.
			this.Language = GetLanguage(customParams[0] as string);

            // try to get the selected project
            object[] objArray = null;
            try
            {
                // Reading ActiveSolutionProjects can throw; any exception leaves objArray null, so
                // the fallback below finds no project.
                objArray = m_dte.ActiveSolutionProjects as object[];
            }
            catch 
            { 
            }

            // A project handed over in the DTE global variable takes priority over the active
            // selection. The variable is cleared so that a later run does not pick it up again.
            if (m_dte.Globals.get_VariableExists("$DalteRiaCurrentProject$"))
            {
                m_project = m_dte.Globals["$DalteRiaCurrentProject$"] as Project;

                // Reset the variable
                m_dte.Globals["$DalteRiaCurrentProject$"] = null;
            }

            if (m_project == null)
            {
                if (objArray != null && objArray.Length > 0)
                    m_project = objArray[0] as Project;
                else
                    m_project = null;
            }

			// Only Add New Item runs require a project here; a new-project run continues, and
			// ProjectFinishedGenerating sets the project later.
			if (m_runKind == WizardRunKind.AsNewItem)
			{
				if (m_project == null)
				{
					System.Windows.Forms.MessageBox.Show("No project selected. Please select a project before running the wizard.");
					throw new WizardCancelledException("The operation is cancelled");
				}
			}

			string  strTestContext = this.TestContext;
			// With a test context, no dialog is shown and PrepareContext is never called, so every
			// entry must come from the file.
			if (!String.IsNullOrEmpty(strTestContext))
			{
				// Load context from an xml file for automated testing
				m_dictContext = ContextDictionary.LoadFromFile(strTestContext);
			}
			else
			{
				// Create a new dictionary for storing the context. If we use the automation object
				// then it has all the variables defined for the whole solution and each run would
				// add to it.
				m_dictContext = new ContextDictionary();
				// Stores the template path in its portable form; the second custom parameter, when
				// present, is stored as the target framework entry.
				m_dictContext.Add(ContextDicEntryName.VSTemplateEntry,  GetTemplateFileName((string) m_customParams[0]));
				if (m_customParams.Length > 1)
					m_dictContext.Add(ContextDicEntryName.VSTargetFwEntry, m_customParams[1]);

				// Launch the wizard dialog if project is being created or an item is added to the project
				if (!LaunchWizardUI())
				{
					throw new WizardCancelledException("the operation is cancelled");
				}
			}
		}

		public  virtual bool  ShouldAddProjectItem(string filePath)
		{
			return true;
		}
		#endregion
	}
	#endregion


	#region Wizard<T, U>
	public abstract class Wizard<T, U> : WizardBase
		where T: class, ICloneable
		where U: HelperContainerDTE, ICloneable
	{
		#region Methods
		#region Abstract methods
		public abstract T  CreateInfoContainer();

		public abstract U  CreateHelperContainer(T infoContainer);

		public  abstract void  CreateSteps(List<UserControl>  listSteps);

		public  abstract string  GetRootTemplateName(T infoContainer, U helperContainer);

		public  abstract void  PrepareContext();

		public  abstract void  GetTemplateParameters(T infoContainer, U helperContainer, List<object>  listParams);

		public  abstract void  GetTemplateParserCreationInfo(T infoContainer, U helperContainer, List<string>  listReferencedNamespaces, List<string>  listReferencedAssem);
		#endregion

		#region Protected
		protected virtual WizTemplateParser<T, U>  CreateTemplateParser(T infoContainer, U helperContainer, List<string> listReferencedNameSpaces, List<string>  listReferencedAssem)
		{
			// The reference lists are copied into arrays, so later changes to the lists do not
			// reach the parser.
			WizTemplateParser<T, U>  parser = new WizTemplateParser<T, U>(infoContainer, helperContainer, listReferencedNameSpaces.ToArray(), listReferencedAssem.ToArray(), false);
			return parser;
		}

		protected virtual void  GenerateTemplate(T infoContainer, U helperContainer, WizTemplateParser<T, U> parser, string strRootTemplateName, List<object> userParams)
		{
			string  errMsg;

			// Errors come back through errMsg rather than as an exception, and they are only
			// logged, so a failed generation does not stop RunFinished.
			parser.GenerateTemplate(strRootTemplateName, out errMsg, userParams.ToArray());

			// if there's an error, let's log it.
			if (!String.IsNullOrEmpty(errMsg))
			{
				Logger.LogMessage(errMsg);
			}
		}
		#endregion
		#endregion

		#region WizardBase members
		/// <summary>
		/// PrepareContext fills the dictionary before the steps are created and handed to the
		/// engine together with it.
		/// </summary>
		protected override bool  LaunchWizardUI()
		{			
			bool bRetVal = false;

			List<UserControl> listSteps = new List<UserControl>();

			// Place new VS item's file name in dictionary

			PrepareContext();
			CreateSteps(listSteps);

			var ui = new WizUIEngine(listSteps.ToArray(), m_dictContext, this.m_project);
			// The WPF dialog is owned by the Visual Studio main window, which is found through its
			// window handle.
			IntPtr handle = m_dte.MainWindow.HWnd;
			HwndSource src = HwndSource.FromHwnd(handle);
			ui.Owner = (System.Windows.Window)src.RootVisual;
			// A null dialog result counts as cancel; a false result makes RunStarted throw
			// WizardCancelledException.
			bRetVal = ui.ShowDialog() ?? false;


			return bRetVal;
		}

		/// <summary>
		/// The order is fixed: info container, helper container built from it, parser creation
		/// info, parser, root template name, parameters, then generation. The helper depends on the
		/// info container, and the parser needs both plus the reference lists.
		/// </summary>
		protected override void  LaunchWizardGenerator()
		{
			T  infoContainer = CreateInfoContainer();
			U  helperContainer = CreateHelperContainer(infoContainer);
			

			// Get information from the context that points to corresponding components
			List<string>  listReferencedNamespaces = new List<string>();
			List<string>  listReferencedAssem = new List<string>();
			List<object>  listUserParams = new List<object>();
			GetTemplateParserCreationInfo(infoContainer, helperContainer, listReferencedNamespaces, listReferencedAssem);
			WizTemplateParser<T, U>  parser = CreateTemplateParser(infoContainer, helperContainer, listReferencedNamespaces, listReferencedAssem);
			string  strRootTemplateName = GetRootTemplateName(infoContainer, helperContainer);
			GetTemplateParameters(infoContainer, helperContainer, listUserParams);

			// Execute the template
			GenerateTemplate(infoContainer, helperContainer, parser, strRootTemplateName, listUserParams);
		}

		public  override void  RunFinished()
		{
			base.RunFinished();
			// Restores the UI culture after generation and the init-info save have finished.
			Utility.RestoreOriginalUICulture();
		}
		#endregion
	}
	#endregion


	#region EditableWizard<T, U>
	public abstract class EditableWizardContext
	{
		protected EditableWizardContext(string strId, string strDescription)
		{
			this.Id = strId;
			this.Description = strDescription;
		}

		public string  Id { get; private set; }
		public string  Description { get; private set; }
		


		/// <summary>
		/// Builds a parser for editing templates outside a wizard run, and returns through
		/// arrParams the parameters passed to the template.
		/// </summary>
		public abstract TemplateParserBase  CreateTemplateParser(System.Windows.Forms.IWin32Window owner, bool bDebug, List<ResultInfo> listResultInfo, out object[] arrParams);
	}

	public class WizardContext<T, U> : EditableWizardContext
		where T: class, ICloneable, new()
		where U: HelperContainerDTE, ICloneable, new()
	{
		Wizard<T, U>  m_wiz;

		
		public WizardContext(Wizard<T, U> wiz, string strId, string strDescription) : base(strId, strDescription)
		{
			m_wiz = wiz;
		}

		public override TemplateParserBase  CreateTemplateParser(System.Windows.Forms.IWin32Window owner, bool bDebug, List<ResultInfo> listResultInfo, out object[] arrParams)
		{
			EditorTemplateParser<T, U>  parser;

			// Default-constructed containers are used, so no UI or context data is present; only
			// the wizard's creation-info and parameter hooks are called.
			T infoContainer = new T();
			U helperContainer = new U();

			List<string>  listReferencedNamespaces = new List<string>();
			List<string>  listReferencedAssem = new List<string>();
			List<object>  listUserParams = new List<object>();

			m_wiz.GetTemplateParserCreationInfo(infoContainer, helperContainer, listReferencedNamespaces, listReferencedAssem);
			// Unlike the wizard path, the debug flag and the result list come from the caller.
			parser = new EditorTemplateParser<T, U>(infoContainer, helperContainer, listReferencedNamespaces.ToArray(), listReferencedAssem.ToArray(), bDebug, listResultInfo);
			m_wiz.GetTemplateParameters(infoContainer, helperContainer, listUserParams);
			arrParams = listUserParams.ToArray();

			return parser;
		}
	}
	#endregion
}
