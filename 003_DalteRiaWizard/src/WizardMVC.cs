using System;
using System.Collections.Generic;
using System.Windows.Controls;
using DalteRia.Wizard.Generator.Info;
using System.Windows;
using DalteRia.Wizard.UI;
using DalteRia.Wizard.UI.Steps;
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Helper;
using System.Reflection;
using DalteRia.Wizard.Generator;

namespace DalteRia.Wizard
{
	#region WizardMVC
	/// <summary>
	/// Main wizard implementation for DalteRia MVC code generation
	/// </summary>
    public class WizardMVC<T, U> : Wizard<T, U>
		where T : InfoContainerMVC // InfoContainerMVC based infocontainer
		where U : HelperContainerMVC // HelperContainerMVC based helper container
	{
        #region Protected fields
        /// <summary>
        /// Created in PrepareContext; steps built by CreateSteps use it to show the UI options step
        /// only when the chosen template allows it.
        /// </summary>
        protected Predicate<StepBase> m_predIsVisible;
		#endregion

		//--------------------------------------------------------------------------------
		#region Protected methods
        /// <summary>
		/// Gets MVCVersion param
		/// </summary>
		/// <returns></returns>
		protected virtual MVCVersion GetMVCVersion() {
			string strMVCVersion;

			// Template specific parameters
			if (!m_replacementsDictionary.TryGetValue("MVCVersion", out strMVCVersion)) {
				throw new Exception("The MVCVersion custom parameter in the vstemplate is missing!");
			}
			// IsDefined is checked first, so an invalid value gives a clear message here instead
			// of an exception from Enum.Parse.
			if (!Enum.IsDefined(typeof(MVCVersion),strMVCVersion)) {
				throw new Exception("The MVCVersion custom parameter is invalid. Checks the MVCVersion enum value in the InfoContainerMVC class!");
			}

			MVCVersion eVersion = (MVCVersion)Enum.Parse(typeof(MVCVersion), strMVCVersion);

            return eVersion;
		}

		/// <summary>
		/// Creates wizards steps
		/// </summary>
		/// <param name="listSteps">List of wizard steps</param>
        public override void CreateSteps(List<UserControl> listSteps)
        {


            // New projects also get the N-tier, EDMX and POCO steps; the new-item run leaves them
            // out.
            if (m_runKind == WizardRunKind.AsNewProject)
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
                    new StepEditorThickUIOptions(m_predIsVisible),
                    new StepReplacingMode()
                    });
                return;
            }

            if (m_runKind == WizardRunKind.AsNewItem)
            {
                listSteps.AddRange(new UserControl[] {
                    new StepIntro(),
                    new StepDalteRiaConnect(),
                    new StepRowsetTreeSelect(),
                    new StepTypedInstanceInfo(),
                    new StepChooseTemplate(),
                    new StepEditorThickUIOptions(m_predIsVisible),
                    new StepReplacingMode()
                    });
                return;
            }

            // Any other run kind, such as multi-project, is rejected.
            throw new NotSupportedException("WizardRunKind.AsMultiProject");

        }




        /// <summary>
		/// Creates info about the template to be used
		/// </summary>
		/// <returns>InfoTemplate instance</returns>
		protected virtual InfoTemplate CreateTemplateInfo()
        {
            string strLang = this.LanguageExt;

            InfoTemplate templateInfo = new InfoTemplate(this.Language, "");

            if (m_runKind == WizardRunKind.AsNewProject)
            {

                // Two template names separated by "|"; for example, with language "cs" and
                // MVCVersion value X, the result is
                // "application_mvc_cs.tmpl|application_X_cs.tmpl".
                templateInfo.TemplateExtension =
                "application_mvc_" + strLang + ".tmpl|application_" + GetMVCVersion() + "_" + strLang + ".tmpl";

                return templateInfo;

            }

            if (m_runKind == WizardRunKind.AsNewItem)
            {
                templateInfo.TemplateExtension =
                "rowsettree_mvc_" + strLang + ".tmpl|rowsettree_" + GetMVCVersion() + "_" + strLang + ".tmpl";

                return templateInfo;
            }

            throw new NotSupportedException("WizardRunKind.AsMultiProject");

        }


        /// <summary>
        /// Prepares the context dictionary
        /// </summary>
        public override void PrepareContext()
        {
            InfoTemplate templateInfo = this.CreateTemplateInfo();

            StepRowsetTreeSelectConfig rstTreeConfig = new StepRowsetTreeSelectConfig();
            rstTreeConfig.HideServerPaging = true;

            InfoNTier ntierInfo = null;

            if (m_runKind == WizardRunKind.AsNewProject)
            {
                ntierInfo = new InfoNTier();
            }
            else if (m_runKind == WizardRunKind.AsNewItem)
            {
                // For a new item the N-tier settings are read back from the project folder, and
                // new defaults are used when none were saved.
                ntierInfo = InfoBase.LoadFromFile<InfoNTier>(HelperDTE.GetProjectPath(m_project), null);
                
                if (ntierInfo == null)
                {
                    ntierInfo = new InfoNTier();
                }

                // Only the presence of the key is checked; its value is ignored.
                if (m_replacementsDictionary.ContainsKey("ThreeTiersEF"))
                {
                    ntierInfo.NTier = NTierArchitecture.ThreeTiersEF;
                }
            }

            // ntierInfo cannot be null here for the two supported run kinds, so this dereference
            // is made before the null check below.
            ntierInfo.InfoWebServiceProtocol.UseDynamicSelectionBuffer = true;

            m_dictContext.Add("StepIntroConfig", new StepIntroConfig("MVC"));
            m_dictContext.Add("StepTypedInstanceInfoConfig", new StepTypedInstanceInfoConfig());
            m_dictContext.Add("StepRowsetTreeSelectConfig", rstTreeConfig);
            m_dictContext.Add(ContextDicEntryName.TemplateInfoEntry, templateInfo);
            m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, new InfoTI((Project)null));
            m_dictContext.Add(ContextDicEntryName.LanguageEntry, this.Language);
            if (ntierInfo != null)
            {
                m_dictContext.Add(ContextDicEntryName.NTierInfoEntry, ntierInfo);
            }

            // The lambda reads templateInfo when it is called, so it sees later changes to
            // UIOptionsAllowed made during the wizard.
            m_predIsVisible = (step) => {
                return templateInfo.UIOptionsAllowed;
            };
        }



        protected override bool LaunchWizardUI()
        {

            return base.LaunchWizardUI();
        }


        /// <summary>
		/// Creates information container for the wizard being created
		/// </summary>
		/// <returns>Information container instance</returns>
		public override T CreateInfoContainer() {

            // Parameters for container creation
			InfoContainerMVC containerInfo = new InfoContainerMVC(m_dictContext);

			containerInfo.TargetFrameworkVersion = GetTargetFrameworkVersion();
			containerInfo.MVCVersion = GetMVCVersion();
			containerInfo.Language = this.Language;

			// Settings exchange
			InfoTransactionGeneration transGenInfo = containerInfo.TransactionGenInfo;
			// This assumes the context dictionary supplied both TransactionGenInfo and TIInfo; a
			// missing entry throws NullReferenceException.
			containerInfo.TIInfo.TSTransRstName = transGenInfo.TransactionRowsetTreeName;
			// The selection buffer rowset name is passed on only when the selection buffer is
			// used; otherwise it is null.
			containerInfo.TIInfo.TSSbRstName = transGenInfo.UseSelectionBuffer ? transGenInfo.SBRowsetTreeName : null;

			return (T)containerInfo;
		}

        /// <summary>
        /// Creates helper container for the wizard being created
        /// </summary>
        /// <param name="infoContainer">Template parameters container instance</param>
        /// <returns>Template helper instance</returns>
        public override U CreateHelperContainer(T infoContainer) {

            HelperContainerMVC helperContainer = new HelperContainerMVC(
                m_dte, m_project, infoContainer.Language, infoContainer.TargetFrameworkVersion, infoContainer.ReplacingMode);

            return (U)helperContainer;
        }

        /// <summary>
        /// Gets template parser creation information
        /// </summary>
        /// <param name="infoContainer">Template parameters container instance</param>
        /// <param name="helperContainer">Template helper instance</param>
        /// <param name="listReferencedNamespaces">List to be filled with used namespaces</param>
        /// <param name="listReferencedAssem">List to be filled with referenced assembly paths</param>
        public override void GetTemplateParserCreationInfo(
            T infoContainer, U helperContainer,
            List<string> listReferencedNamespaces, List<string> listReferencedAssem) {

            HelperDTE dteHelper = helperContainer.DTEHelper;
            var netDirPublic = dteHelper.NetDirPublic;

            listReferencedNamespaces.Add("DalteRia.Wizard.Generator.Helper");
            listReferencedAssem.Add(typeof(Project).Assembly.Location);
        }

        /// <summary>
        /// Gets root template file name
        /// </summary>
        /// <param name="infoContainer">Template parameters container instance</param>
        /// <param name="helperContainer">Template helper instance</param>
        /// <returns>Root template name</returns>
        public override string GetRootTemplateName(T infoContainer, U helperContainer) {

            return infoContainer.TemplateInfo.TemplateFileFullPath;
        }

        /// <summary>
        /// Gets template calling parameters
        /// </summary>
        /// <param name="infoContainer">Template parameters container instance</param>
        /// <param name="helperContainer">Template helper instance</param>
        /// <param name="userParams">User parameters array</param>
        public override void GetTemplateParameters(T infoContainer, U helperContainer, List<Object> userParams) {
        }

		/// <summary>
        /// Generates template
        /// </summary>
        /// <param name="infoContainer">Template parameters container instance</param>
        /// <param name="helperContainer">Template helper instance</param>
        /// <param name="parser">WizTemplateParser template parser</param>
        /// <param name="strRootTemplateName">Root template name</param>
        /// <param name="userParams">User parameters array</param>
        protected override void GenerateTemplate(T infoContainer, U helperContainer,
            WizTemplateParser<T, U> parser, string strRootTemplateName, List<Object> userParams) {
			string strProjectPath = helperContainer.DTEHelper.ProjectPath;

			// The N-tier settings are saved in the project so that a later new-item run can load
			// them again.
			InfoBase.SaveToFile(m_project, strProjectPath, null, "None", infoContainer.NTierInfo);

			var nTierInfo = infoContainer.NTierInfo as InfoNTier;
			// EDMX settings are saved only for the three-tier EF architecture.
			if (nTierInfo != null && nTierInfo.NTier == NTierArchitecture.ThreeTiersEF)
			{
				InfoBase.SaveToFile(m_project, strProjectPath, null, "None", infoContainer.EDMXInfo);
			}

			base.GenerateTemplate(infoContainer, helperContainer, parser, strRootTemplateName, userParams);
		}

        protected override void LaunchWizardGenerator()
        {
            base.LaunchWizardGenerator();
        }

        #endregion
    }
    #endregion

    #region WizardMVC
    /// <summary>
    /// Main wizard implementation for DalteRia MVC code generation
    /// </summary>
    public sealed class WizardMVC : WizardMVC<InfoContainerMVC, HelperContainerMVC>, IEditableWizard
    {
        #region IEditableWizard Members

        /// <summary>
        /// Gets contexts.
        /// </summary>
        /// <returns>Always returns a single MVC wizard context ("Elvirio.MVC", "MVC")</returns>
        public EditableWizardContext[] GetCompilationContexts() {
            // The context is always the single pair ("Elvirio.MVC", "MVC").
            return new EditableWizardContext[] { 
                new WizardContext<InfoContainerMVC, HelperContainerMVC>(
                    this, "Elvirio.MVC", "MVC") 
            };
        }
        #endregion
    }
    #endregion
}
