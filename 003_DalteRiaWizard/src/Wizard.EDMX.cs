/*
 * Specializes the generic wizard to generate an Entity Framework model adaptor from a rowset tree.
 * Before the dialog opens, it lists the UI steps and seeds the context dictionary with step
 * configurations, template info and language. After the dialog, it builds EDMX info and helper
 * containers and points the generator at the GenEDMXModel template under the toolkit directory.
 * The sealed WizardEDMX fixes the container types and exposes one editable compilation context for
 * template editing.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.UI;
using DalteRia.Wizard.UI.Steps;
using IOPath = System.IO.Path;
using System.Windows;
using System.Windows.Controls;
using DalteRia.Wizard.UI.Engine;

namespace DalteRia.Wizard
{
	/// <summary>
	/// Project wizard
	/// </summary>
	public class  WizardEDMX<T, U> : Wizard<T, U>
		where T: InfoContainerEDMX
		where U: HelperContainerEDMX
	{
		#region Methods
		#region Protected methods
		public  override void  CreateSteps(List<UserControl> listSteps)
		{
			// Order of steps
			listSteps.AddRange((new UserControl[]	{	new StepIntro(), 
														new StepDalteRiaConnect(),
														new StepRowsetTreeSelect(),
														new StepEDMXInfo(),
														new StepReplacingMode()
							  }));
		}

		/// <summary>
		/// Creates a new InfoTemplate instance. Override to give different template name. This is called from PrepareContext.
		/// </summary>
		/// <returns></returns>
		protected  virtual InfoTemplate  CreateTemplateInfo()
		{
			InfoTemplate  templInfo = new InfoTemplate(this.Language, "EntityFramework_rowsettree_edmx.tmpl");
			return templInfo;
		}

		public  override void  PrepareContext()
		{
			InfoTemplate  templInfo = CreateTemplateInfo();
			StepRowsetTreeSelectConfig  rstSelectConfig = new StepRowsetTreeSelectConfig();

			// Four options of the rowset tree step are hidden for this wizard.
			rstSelectConfig.HideSelectionBuffer = true;
			rstSelectConfig.HideGenerationType = true;
			rstSelectConfig.HidePopup = true;
			rstSelectConfig.HideServerPaging = true;
			m_dictContext.Add("StepIntroConfig", new StepIntroConfig(Translations.Intro_DescriptionEDMX, true));
			m_dictContext.Add("StepRowsetTreeSelectConfig", rstSelectConfig);

			this.m_dictContext.Add(ContextDicEntryName.TemplateInfoEntry, templInfo);
			this.m_dictContext.Add(ContextDicEntryName.LanguageEntry, this.Language);
			// Only an Add New Item run stores the root file name taken from $rootname$; other run
			// kinds add no entry.
			if (this.m_runKind == WizardRunKind.AsNewItem)
			{
				// read out the root item name information from GetAddNewItemFileName
				this.m_dictContext.Add(ContextDicEntryName.RootOutputFileNameEntry, GetAddNewItemFileName());
			}
		}

		protected override bool  LaunchWizardUI()
		{			

			bool bRetVal = base.LaunchWizardUI();
			return bRetVal;
		}

		#endregion

		#region Abstract override
		public override T  CreateInfoContainer()
		{
			// The instance is always exactly InfoContainerEDMX, so the as-cast yields it only when
			// T is that type, as in the sealed WizardEDMX. Framework version and language come
			// from the wizard.
			T  infoContainer = new InfoContainerEDMX(this.m_dictContext)
									{
											TargetFrameworkVersion = GetTargetFrameworkVersion(), 
											Language = this.Language
									} as T;
			return infoContainer;
		}

		public override U  CreateHelperContainer(T infoContainer)
		{
			// Uses the DTE and project captured in RunStarted and the settings already on the info
			// container, so CreateInfoContainer has to run first.
			U  helperContainer = new HelperContainerEDMX(this.m_dte, this.m_project, infoContainer.Language, infoContainer.TargetFrameworkVersion, infoContainer.ReplacingMode) as U;
			return helperContainer;
		}

		public override void  GetTemplateParserCreationInfo(T infoContainer, U helperContainer, List<string>  listReferencedNamespaces, List<string>  listReferencedAssem)
		{
			// Only assemblies are added and the namespace list stays empty; the second entry is
			// the file of the assembly that defines the EnvDTE Project type.
			listReferencedAssem.AddRange(new string[]{  "System.Windows.Forms.dll",
														typeof(Project).Assembly.Location
													});
		}

		public override string  GetRootTemplateName(T infoContainer, U helperContainer)
		{
			string  strRootTemplateName, strLanguageExt;


			Application appl = infoContainer.Application;
			strLanguageExt = this.LanguageExt;
			// Example: with language extension ext, the result is <toolkit
			// dir>\Wizards\TemplateFiles\EDMX\ext\GenEDMXModel.templ.
			strRootTemplateName = IOPath.Combine(appl.Tool.GetDir(DirType.ToolkitPath), @"Wizards\TemplateFiles\EDMX\" + strLanguageExt + @"\GenEDMXModel.templ");

			return strRootTemplateName;
		}

		/// <summary>
		/// Adds nothing, so the template runs with an empty parameter array.
		/// </summary>
		public override void  GetTemplateParameters(T infoContainer, U helperContainer, List<object>  userParams)
		{
		}
		#endregion

		#region Methods overrides and interface members implementation
		protected override void LaunchWizardGenerator()
		{
			base.LaunchWizardGenerator();
		}
		#endregion
		#endregion
	}

	public sealed class  WizardEDMX : WizardEDMX<InfoContainerEDMX, HelperContainerEDMX>, IEditableWizard
	{
		#region IEditableWizard members
		/// <summary>
		/// Returns a single context, whose parser WizardContext builds from default-constructed
		/// containers.
		/// </summary>
		public  EditableWizardContext[]  GetCompilationContexts()
		{
			return new EditableWizardContext[]
					{
						new WizardContext<InfoContainerEDMX, HelperContainerEDMX>(this,
							"Elvirio.EDMX", 
							"Entity Framework"),
					};
		}
		#endregion
	}
}
