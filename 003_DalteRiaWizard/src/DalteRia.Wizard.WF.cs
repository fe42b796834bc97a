/*
 * Runs the Windows Forms code-generation wizard. It uses one step list for every run kind, while
 * the template prefix depends on new project versus new item. PrepareContext registers step
 * configs that hide server paging, and for new items it also hides the n-tier and EDMX steps and
 * reloads any saved n-tier info. The parser gets the WinForms framework assemblies and a delegate
 * that returns the helper's WF code generator. GenerateTemplate saves n-tier and, for the EF
 * three-tier case, EDMX info before base generation.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TemplateWizard;
using System.Windows.Controls;
using DalteRia.Wizard.Generator.Info;
using System.IO;
using DalteRia.Wizard.UI.Steps;
using DalteRia.Wizard.Generator;
using DalteRia.Toolkit;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Toolkit.CodeGen;
using EnvDTE;



namespace DalteRia.Wizard
{
	public class WizardWF<T, U> : Wizard<T, U> where T : InfoContainerWF where U : HelperContainerWF
	{
		/// <summary>
		/// The options step sits right after rowset selection, and it gets no visibility predicate.
		/// </summary>
		public override void CreateSteps(List<UserControl> listSteps)
		{
			    listSteps.AddRange(new UserControl[] {
				    new StepIntro(),
				    new StepDalteRiaConnect(),
				    new StepRowsetTreeSelect(),
				    new StepEditorThickUIOptions(),
					new StepNTiersProtocol(),
					new StepEDMXInfo(),
					new StepTypedInstanceInfo(),
					new StepPOCOInfo(),
					new StepChooseTemplate(),
				    new StepReplacingMode()
			    });
		}

		/// <summary>
		/// The template file is "wf_" plus LanguageExt plus ".tmpl"; any run kind other than new
		/// project or new item throws here, before the context is built.
		/// </summary>
		protected virtual InfoTemplate CreateTemplateInfo()
		{
			string strLanguageExt = LanguageExt;
			InfoTemplate templateInfo = new InfoTemplate(Language, "wf_" + strLanguageExt + ".tmpl");
			if(m_runKind == WizardRunKind.AsNewProject)
			{
				templateInfo.TemplateExtension = "application_" + templateInfo.TemplateExtension;
			}
			else if(m_runKind == WizardRunKind.AsNewItem)
			{
				// New items offer only the rowset-tree template, so an extension E becomes
				// "rowsettree_E".
				templateInfo.TemplateExtension = "rowsettree_" + templateInfo.TemplateExtension;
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
			    // CRLF is turned into LF before splitting, so the lines hold no trailing carriage
			    // returns.
			    string[] defaultTranslation = Translations.WizardWF_Controls.Replace("\r\n", "\n").Split(new char[]	{ '\n' });
			
				stepRowsetTreeSelectConfig.DefaultTranslation = defaultTranslation;
			StepTypedInstanceInfoConfig stepTypedInstanceInfoConfig = new StepTypedInstanceInfoConfig();
			StepConfigBase stepNTiersProtocolConfig = new StepConfigBase();
			StepConfigBase stepEDMXInfoConfig = new StepConfigBase();
			InfoNTier ntierInfo = null;
			    stepRowsetTreeSelectConfig.HideServerPaging = true;
			    if(m_runKind == WizardRunKind.AsNewItem)
			    {
			        // New items do not force typed-instance generation, and they hide the n-tier
			        // and EDMX steps through their configs.
			        stepTypedInstanceInfoConfig.ForceGenerateTI = false;
					stepNTiersProtocolConfig.StepVisible = false;
					stepEDMXInfoConfig.StepVisible = false;


					// The load can return null; the entry is added only when a saved file was
					// found, and new projects get none here.
					ntierInfo = InfoBase.LoadFromFile<InfoNTier>(HelperDTE.GetProjectPath(this.m_project), null);
			    }
			    this.m_dictContext.Add("StepIntroConfig", new StepIntroConfig("windows forms"));
			    this.m_dictContext.Add("StepRowsetTreeSelectConfig", stepRowsetTreeSelectConfig);
			    this.m_dictContext.Add("StepNTiersProtocolConfig", stepNTiersProtocolConfig);
				this.m_dictContext.Add("StepEDMXInfoConfig", stepEDMXInfoConfig);
				this.m_dictContext.Add("StepTypedInstanceInfoConfig", stepTypedInstanceInfoConfig);
				this.m_dictContext.Add(ContextDicEntryName.TemplateInfoEntry, templateInfo);
			    // Typed-instance info is created without a project.
			    this.m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, new InfoTI((Project)null));
			    this.m_dictContext.Add(ContextDicEntryName.LanguageEntry, Language);
			if(ntierInfo != null)
			{
				this.m_dictContext.Add(ContextDicEntryName.NTierInfoEntry, ntierInfo);
			}
		}

		protected override bool LaunchWizardUI()
		{
			return base.LaunchWizardUI();
		}

		public override T CreateInfoContainer()
		{
			// Debug is switched off for generated code.
			InfoContainerWF infoContainer = new InfoContainerWF(this.m_dictContext)
			{
				TargetFrameworkVersion = GetTargetFrameworkVersion(),
				Language = Language,
				Debug = false,
			};

			return infoContainer as T;
		}

		public override U CreateHelperContainer(T infoContainer)
		{
			HelperContainerWF helperContainer = new HelperContainerWF(this.m_dte, this.m_project, infoContainer.Language, 
			                                                          infoContainer.TargetFrameworkVersion, infoContainer.ReplacingMode);
			return helperContainer as U;
		}

		public override void GetTemplateParserCreationInfo(T infoContainer, U helperContainer, List<string> listReferencedNamespaces, List<string> listReferencedAssem)
		{
			string netDirPublic = helperContainer.DTEHelper.NetDirPublic;
			listReferencedNamespaces.Add("DalteRia.Wizard.Generator.Helper");
			// The framework DLLs are taken from the NetDirPublic directory of the DTE helper.
			listReferencedAssem.AddRange(new string[] { "System.Windows.Forms.dll", typeof(EnvDTE.Project).Assembly.Location, Path.Combine(netDirPublic, "DalteRia.Toolkit.WF.V1.dll"), Path.Combine(netDirPublic, "DalteRia.Framework.Thick.V1.dll"), Path.Combine(netDirPublic, "DalteRia.Framework.WF.V1.dll") });
		}

		public override string GetRootTemplateName(T infoContainer, U helperContainer)
		{
			return infoContainer.TemplateInfo.TemplateFileFullPath;
		}

		public override void GetTemplateParameters(T infoContainer, U helperContainer, List<object> userParams)
		{
			// The delegate ignores its second argument and always returns the WF generator of the
			// parser's helpers.
			Func<TemplateParser<T, U>, WFCodeGenerator, WFCodeGenerator> generator = delegate(TemplateParser<T, U> tempParser, WFCodeGenerator wfCodeGenOld)
			{
				U helpers = tempParser.Helpers;
				return helpers.WFHelper.WFGenerator;
			};
			userParams.Add(new TemplateDelegate<Func<TemplateParser<T, U>, WFCodeGenerator, WFCodeGenerator>>(generator));
		}
		protected override void GenerateTemplate(T infoContainer, U helperContainer, WizTemplateParser<T, U> parser, string strRootTemplateName, List<object> userParams)
		{
			// Saving happens before base generation; NTierInfo is dereferenced here, so it must be
			// set by this point.
			string projectPath = helperContainer.DTEHelper.ProjectPath;

			// Save InfoNTier
			InfoBase.SaveToFile(this.m_project, projectPath, null, "None", infoContainer.NTierInfo);

			// Save InfoEDMX
			if(infoContainer.NTierInfo.NTier == NTierArchitecture.ThreeTiersEF)
				InfoBase.SaveToFile(this.m_project, projectPath, null, "None", infoContainer.EDMXInfo);

			base.GenerateTemplate(infoContainer, helperContainer, parser, strRootTemplateName, userParams);
		}

		protected override void LaunchWizardGenerator()
		{
			base.LaunchWizardGenerator();
		}

	}

    /// <summary>
    /// Concrete Windows Forms wizard exposing two compilation contexts over the same wizard
    /// instance.
    /// </summary>
    public sealed class WizardWF : WizardWF<InfoContainerWF, HelperContainerWF>, IEditableWizard
	{
		public EditableWizardContext[] GetCompilationContexts()
		{
			return new EditableWizardContext[] { 
				new WizardContext<InfoContainerWF, HelperContainerWF>(this, "Elvirio.WF", "Windows Forms"),
                new WizardContext<InfoContainerWF, HelperContainerWF>(this, "Elvirio.Base", "Base"),
			};
		}
	}
}
