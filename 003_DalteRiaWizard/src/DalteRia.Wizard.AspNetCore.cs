/*
 * Runs the ASP.NET Core code-generation wizard, choosing its steps and template by whether it is
 * launched as a new project or a new item; any other run kind throws NotSupportedException.
 * PrepareContext fills m_dictContext with step configs, template, typed-instance, language, n-tier
 * and (for new items) login info, and the container factories later read that shared dictionary.
 * PrepareContext also assigns m_predIsVisible, which CreateSteps hands to the thick-UI options
 * step. Before delegating generation to the base class, GenerateTemplate writes the login, n-tier
 * and, for the EF three-tier architecture, EDMX info into the project.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TemplateWizard;
using System.Windows.Controls;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.UI.Steps;
using DalteRia.Wizard.Generator;
using DalteRia.Toolkit;
using DalteRia.Wizard.Generator.Helper;
using EnvDTE;

namespace DalteRia.Wizard
{
	public class WizardAspNetCore<T, U> : Wizard<T, U> where T : InfoContainerAspNetCore where U : HelperContainerAspNetCore
	{
		/// <summary>
		/// Visibility test for the thick-UI options step; it stays null until PrepareContext
		/// assigns it.
		/// </summary>
		protected Predicate<StepBase> m_predIsVisible;
		public override void CreateSteps(List<UserControl> listSteps)
		{
			// New projects get the n-tier, EDMX, POCO and login steps; new items skip them and ask
			// for the template before the rowset tree.
			if(m_runKind == WizardRunKind.AsNewProject)
			{
				listSteps.AddRange(new UserControl[] {
					new StepIntro(),
					new StepDalteRiaConnect(),
					new StepRowsetTreeSelect(),
					new StepNTiersProtocol(),
					new StepEDMXInfo(),
					new StepTypedInstanceInfo(),
					new StepPOCOInfo(),
					new StepChooseTemplate(),
					new StepLoginInfo(),
					new StepEditorThickUIOptions(m_predIsVisible),
					new StepReplacingMode(),
				});
			}
			else if(m_runKind == WizardRunKind.AsNewItem)
			{
				listSteps.AddRange(new UserControl[] {
					new StepIntro(),
					new StepDalteRiaConnect(),
					new StepChooseTemplate(),
					new StepRowsetTreeSelect(),
					new StepTypedInstanceInfo(),
					new StepEditorThickUIOptions(m_predIsVisible),
					new StepReplacingMode(),
				});
			}
			else
			{
				throw new NotSupportedException("WizardRunKind.AsMultiProject");
			}
		}

		/// <summary>
		/// The template file is "aspnetcore_" plus LanguageExt plus ".tmpl", and the run kind adds
		/// a prefix to TemplateExtension.
		/// </summary>
		protected virtual InfoTemplate CreateTemplateInfo()
		{
			string strLanguageExt = LanguageExt;
			InfoTemplate templateInfo = new InfoTemplate(Language, "aspnetcore_" + strLanguageExt + ".tmpl");
			if(m_runKind == WizardRunKind.AsNewProject)
			{
				templateInfo.TemplateExtension = "application_" + templateInfo.TemplateExtension;
			}
			else if(m_runKind == WizardRunKind.AsNewItem)
			{
				// For new items an extension E becomes "rowsettree_E|rowset_E", so both
				// rowset-tree and rowset templates are offered.
				templateInfo.TemplateExtension = string.Format("rowsettree_{0}|rowset_{0}", templateInfo.TemplateExtension);
			}
			else
			{
				throw new NotSupportedException("WizardRunKind.AsMultiProject");
			}
			return templateInfo;
		}

		public override void PrepareContext()
		{
			InfoTemplate templateInfo = CreateTemplateInfo();
			StepRowsetTreeSelectConfig stepRowsetTreeSelectConfig = new StepRowsetTreeSelectConfig();
			InfoNTier infoNTier = null;
			if(this.m_runKind == WizardRunKind.AsNewProject)
			{
				infoNTier = new InfoNTier();
			}
			else if(this.m_runKind == WizardRunKind.AsNewItem)
			{
				// New items reuse the InfoNTier saved in the project folder and fall back to a
				// fresh one when none loads.
				infoNTier = InfoBase.LoadFromFile<InfoNTier>(HelperDTE.GetProjectPath(this.m_project), null);
				if(infoNTier == null)
				{
					infoNTier = new InfoNTier();
				}
				// The "ThreeTiersEF" replacement key forces the EF three-tier architecture,
				// whatever the saved file says.
				if(m_replacementsDictionary.ContainsKey("ThreeTiersEF"))
				{
					infoNTier.NTier = DalteRia.Wizard.Generator.Info.NTierArchitecture.ThreeTiersEF;
				}
				// Login info is loaded and registered only for new items, so new projects get no
				// login entry here.
				InfoLogin infoLogin = InfoBase.LoadFromFile<InfoLogin>(HelperDTE.GetProjectPath(m_project), null);
				if(infoLogin == null)
				{
					infoLogin = new InfoLogin();
				}
				this.m_dictContext.Add(ContextDicEntryName.LoginInfoEntry, infoLogin);
			}
			// Every run kind that reaches this line has a non-null infoNTier, because
			// CreateTemplateInfo has already thrown for any other kind.
			infoNTier.InfoWebServiceProtocol.UseDynamicSelectionBuffer = true;
			this.m_dictContext.Add("StepIntroConfig", new StepIntroConfig("ASP.NET Core"));
			this.m_dictContext.Add("StepTypedInstanceInfoConfig", new StepTypedInstanceInfoConfig());
			this.m_dictContext.Add("StepRowsetTreeSelectConfig", stepRowsetTreeSelectConfig);
			this.m_dictContext.Add(ContextDicEntryName.TemplateInfoEntry, templateInfo);
			this.m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, new InfoTI(this.m_project));
			this.m_dictContext.Add(ContextDicEntryName.LanguageEntry, Language);
			if(infoNTier != null)
			{
				this.m_dictContext.Add(ContextDicEntryName.NTierInfoEntry, infoNTier);
			}
			// The lambda captures templateInfo, so UIOptionsAllowed is read each time the
			// predicate runs, not when it is created.
			this.m_predIsVisible = ((StepBase step) => templateInfo.UIOptionsAllowed);
		}

		public override T CreateInfoContainer()
		{
			InfoContainerAspNetCore infoContainer = new InfoContainerAspNetCore(m_dictContext);
			infoContainer.TargetFrameworkVersion = HelperDTE.GetTargetFrameworkVersion(m_project);
			infoContainer.Language = Language;
			InfoTransactionGeneration infoTransactionGeneration = infoContainer.TransactionGenInfo;
                    InfoTI tiInfo = infoContainer.TIInfo;
                    // The typed-instance info takes the transaction rowset tree name, and it takes
                    // the selection-buffer name only when UseSelectionBuffer is set; otherwise
                    // that name is null.
                    tiInfo.TSTransRstName = infoTransactionGeneration.TransactionRowsetTreeName;
                    tiInfo.TSSbRstName = infoTransactionGeneration.UseSelectionBuffer ? infoTransactionGeneration.SBRowsetTreeName : null;
			// The `as` cast gives null when T is more derived than InfoContainerAspNetCore.
			return infoContainer as T;
		}

		public override U CreateHelperContainer(T infoContainer)
		{
			HelperContainerAspNetCore helperContainer = new HelperContainerAspNetCore(this.m_dte, this.m_project, infoContainer.Language, 
			                                                                         infoContainer.TargetFrameworkVersion, infoContainer.ReplacingMode);
			return helperContainer as U;
		}

		public override void GetTemplateParserCreationInfo(T infoContainer, U helperContainer, List<string> listReferencedNamespaces, List<string> listReferencedAssem)
		{
			string netDirPublic = helperContainer.DTEHelper.NetDirPublic;
			listReferencedNamespaces.Add("DalteRia.Wizard.Generator.Helper");
			// The parser is given the EnvDTE assembly by its file location, plus the helper
			// namespace.
			listReferencedAssem.Add(typeof(EnvDTE.Project).Assembly.Location);
		}

		public override string GetRootTemplateName(T infoContainer, U helperContainer)
		{
			return infoContainer.TemplateInfo.TemplateFileFullPath;
		}

		protected override void GenerateTemplate(T infoContainer, U helperContainer, WizTemplateParser<T, U> parser, string strRootTemplateName, List<object> userParams)
		{
			// The info files are written before base generation runs.
			string projectPath = helperContainer.DTEHelper.ProjectPath;

			// Save InfoLogin
			InfoBase.SaveToFile(this.m_project, projectPath, null, "None", infoContainer.LoginInfo);
			// Save InfoNTier
			InfoBase.SaveToFile(this.m_project, projectPath, null, "None", infoContainer.NTierInfo);

			// Save InfoEDMX
			if(infoContainer.NTierInfo.NTier == NTierArchitecture.ThreeTiersEF)
				InfoBase.SaveToFile(this.m_project, projectPath, null, "None", infoContainer.EDMXInfo);

			base.GenerateTemplate(infoContainer, helperContainer, parser, strRootTemplateName, userParams);
		}

		/// <summary>
		/// This wizard passes no extra template parameters.
		/// </summary>
		public override void GetTemplateParameters(T infoContainer, U helperContainer, List<object> userParams)
		{
		}
	}

    /// <summary>
    /// Concrete wizard that exposes a single editable compilation context.
    /// </summary>
    public sealed class WizardAspNetCore : WizardAspNetCore<InfoContainerAspNetCore, HelperContainerAspNetCore>, IEditableWizard
	{
		public EditableWizardContext[] GetCompilationContexts()
		{
			return new EditableWizardContext[] {
				new WizardContext<InfoContainerAspNetCore, HelperContainerAspNetCore>(this, "Elvirio.ASPNETCORE", "ASPNETCORE")
			};
		}
	}
}
