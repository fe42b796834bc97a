/*
 * Runs the typed-instance generation wizard. PrepareContext probes the project through InfoTI for
 * an existing typed configuration and sets m_bIsNew, and CreateSteps reads that flag to offer
 * either a six-step setup flow or a three-step reselection flow. Info containers always use
 * ReplaceWithoutPrompt. The root template is a fixed file under the toolkit directory, and it
 * receives one empty-string parameter.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.TemplateWizard;
using System.Windows.Controls;
using DalteRia.Wizard.Generator.Info;
using System.IO;
using DalteRia.Wizard.UI.Steps;
using DalteRia.Wizard.Generator;
using DalteRia.Toolkit;
using DalteRia.Wizard.Generator.Helper;
using EnvDTE;



namespace DalteRia.Wizard
{
	public class WizardTI<T, U> : Wizard<T, U> where T : InfoContainerTI where U : HelperContainerTI
	{
		/// <summary>
		/// Typed-instance settings for the current project, created in PrepareContext.
		/// </summary>
		protected InfoTI m_tiInfo;

		/// <summary>
		/// Set by PrepareContext; while false, which is its default, CreateSteps builds the short
		/// list.
		/// </summary>
		protected bool m_bIsNew;

		public override void CreateSteps(List<UserControl> listSteps)
		{
			// A project without a typed configuration needs the generation type, info and POCO
			// steps; an existing one only reselects instances.
			if(m_bIsNew)
			{
				listSteps.AddRange(new UserControl[] {
					new StepIntro(),
					new StepDalteRiaConnect(),
					new StepTypedInstanceGenType(),
					new StepTypedInstanceSelect(),
					new StepTypedInstanceInfo(),
					new StepPOCOInfo(),
				});
			}
			else
			{
				listSteps.AddRange(new UserControl[] {
					new StepIntro(),
					new StepDalteRiaConnect(),
					new StepTypedInstanceSelect(),
				});
			}
		}

		public override void PrepareContext()
		{
            StepTypedInstanceSelectConfig stepTypedInstanceSelectConfig = new StepTypedInstanceSelectConfig();
			    // Only new-item runs register a typed-instance info config, and that config forces
			    // a list of items.
			    if(m_runKind == WizardRunKind.AsNewItem)
			    {
				    StepTypedInstanceInfoConfig stepTypedInstanceInfoConfig;
				    stepTypedInstanceInfoConfig = new StepTypedInstanceInfoConfig();
                    stepTypedInstanceInfoConfig.ForceListOfItems = true;
                    this.m_dictContext.Add("StepTypedInstanceInfoConfig", stepTypedInstanceInfoConfig);
				}
			    this.m_tiInfo = new InfoTI(this.m_project, (string)null);
			    if (this.m_tiInfo.TypedConfigFound)
			    {
				    this.m_bIsNew = false;
                    // An existing configuration of type Presentation switches on generation for
                    // the whole project.
                    this.m_tiInfo.GenerateTIForAllProject = this.m_tiInfo.GenerationType == GenerationType.Presentation;
                    // The TypeScript option is hidden when the saved configuration has no
                    // GenerateTS value.
                    stepTypedInstanceSelectConfig.HideTypeScriptGeneration = this.m_tiInfo.GenerateTS == null;
			    }
			    else
			    {
				    this.m_bIsNew = true;
                    // A fresh configuration starts with TypeScript generation off.
                    this.m_tiInfo.GenerateTS = false;
			    }
			    this.m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, this.m_tiInfo);
			    this.m_dictContext.Add("StepIntroConfig", new StepIntroConfig(Translations.Intro_DescriptionTI, true));
			    this.m_dictContext.Add("StepTypedInstanceSelectConfig", stepTypedInstanceSelectConfig);
			    this.m_dictContext.Add(ContextDicEntryName.LanguageEntry, Language);
		}

		protected override bool LaunchWizardUI()
		{
			return base.LaunchWizardUI();
		}

		public override T CreateInfoContainer()
		{
			// Generated files replace existing ones without prompting the user.
			InfoContainerTI infoContainer = new InfoContainerTI(this.m_dictContext)
			{
				ReplacingMode = ReplacingMode.ReplaceWithoutPrompt,
				TargetFrameworkVersion = GetTargetFrameworkVersion(),
				Language = Language
			};

			// The direct cast throws InvalidCastException rather than returning null when T is
			// more derived.
			return (T)infoContainer;
		}

		public override U CreateHelperContainer(T infoContainer)
		{
			HelperContainerTI helperContainer = new HelperContainerTI(this.m_dte, this.m_project, infoContainer.Language, 
			                                                          infoContainer.TargetFrameworkVersion, infoContainer.ReplacingMode);
			return (U)helperContainer;
		}

		public override void GetTemplateParserCreationInfo(T infoContainer, U helperContainer, List<string> listReferencedNamespaces, List<string> listReferencedAssem)
		{
			listReferencedAssem.AddRange(new string[] { "System.Windows.Forms.dll", typeof(EnvDTE.Project).Assembly.Location });
		}

		public override string GetRootTemplateName(T infoContainer, U helperContainer)
		{
			Application app = infoContainer.Application;
			// The template path is resolved under the toolkit installation directory.
			string rootTemplateName = Path.Combine(app.Tool.GetDir(DirType.ToolkitPath), "Wizards\\TemplateFiles\\TI\\GenTypedInstances.templ");

			return rootTemplateName;
		}

		public override void GetTemplateParameters(T infoContainer, U helperContainer, List<object> userParams)
		{
			// The template receives one empty-string value as its only user parameter.
			userParams.Add(new TemplateValue<string>(""));
		}
		protected override void LaunchWizardGenerator()
		{
			 base.LaunchWizardGenerator();
		}
	}

    /// <summary>
    /// Concrete typed-instance wizard exposing one compilation context.
    /// </summary>
    public sealed class WizardTI : WizardTI<InfoContainerTI, HelperContainerTI>, IEditableWizard
	{
		public EditableWizardContext[] GetCompilationContexts()
		{
			return new EditableWizardContext[] {
				new WizardContext<InfoContainerTI, HelperContainerTI>(this, "Elvirio.TI", "Typed Instances")
			};
		}
	}
}
