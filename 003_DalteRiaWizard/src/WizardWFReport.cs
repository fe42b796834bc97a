/*
 * Drives a Windows Forms reporting wizard through eleven steps, either as a new project or as a
 * new item in an existing project. CreateTemplateInfo names the root template from the language
 * extension and prefixes its extension by run kind; PrepareContext stores it with the step configs
 * in the shared context dictionary. For new items, PrepareContext hides the n-tier and EDMX steps
 * and loads the project's saved InfoNTier. The UI opens only when the Visual Studio report viewer
 * is detected. Generation saves the n-tier and EDMX settings to the project folder before the base
 * run, and the template receives a delegate returning the parser's Windows Forms generator.
 */
using Microsoft.VisualStudio.TemplateWizard;
using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.UI.Steps;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace DalteRia.Wizard
{
    /// <summary>
    /// Wizard pour la génération de code de reporting windows forms
    /// </summary>
    public class WizardWFReport<T, U> : Wizard<T, U>
        where T : InfoContainerReport
        where U : HelperContainerWF
    {
        #region "content"

        /// <summary>
        /// Création des étapes du wizard
        /// </summary>
        public override void CreateSteps(List<UserControl> listSteps)
        {
            // Display order of the wizard. The n-tier and EDMX steps get configs from
            // PrepareContext that hide them for new items.
            listSteps.AddRange(new UserControl[] {new StepIntro(), 
                                                new StepDalteRiaConnect(), 
                                                new StepRowsetTreeSelect(),
                                                new StepReportOptions(),
                                                new StepNTiersProtocol(),
                                                new StepEDMXInfo(),
                                                new StepTypedInstanceInfo(),
                                                new StepPOCOInfo(),
                                                new StepReportInfo(),
                                                new StepChooseTemplate(),
                                                new StepReplacingMode()});
        }

        /// <summary>
        /// Création de l'objet InfoTemplate à partir de informations sur le template root
        /// </summary>
        protected virtual InfoTemplate CreateTemplateInfo()
        {
            InfoTemplate info;

            // For a LanguageExt of cs this yields wfrep_cs.tmpl. GetRootTemplateName later returns
            // the resolved TemplateFileFullPath from this object rather than building a path.
            string strTemplateRootFile = string.Format("wfrep_{0}.tmpl", this.LanguageExt);
            info = new InfoTemplate(this.Language, strTemplateRootFile);

            // The extension is prefixed by run kind, so an extension X becomes application_X for a
            // new project or rowsettree_X for a new item. Any other run kind throws here, and
            // since PrepareContext calls this first, nothing is added to the context in that case.
            if (m_runKind == WizardRunKind.AsNewProject)
            {
                info.TemplateExtension = "application_" + info.TemplateExtension;
            }
            else if (m_runKind == WizardRunKind.AsNewItem)
            {
                info.TemplateExtension = "rowsettree_" + info.TemplateExtension;
            }
            else
            {
                throw new NotSupportedException("WizardRunKind.AsMultiProject");
            }
            return info;
        }

        /// <summary>
        /// Préparation des informations contextuelles
        /// </summary>
        public override void PrepareContext()
        {
            InfoTemplate infoTemplate = this.CreateTemplateInfo();

            #region "ini des steps"
            // Config des steps
            StepRowsetTreeSelectConfig rConfigRowsetTree = new StepRowsetTreeSelectConfig();
            // CRLF is turned into LF first so that splitting on '\n' leaves no trailing '\r' on
            // any translation line.
            rConfigRowsetTree.DefaultTranslation = Translations.WizardWFReport_Controls.Replace("\r\n", "\n").Split('\n');
            rConfigRowsetTree.HideSelectionBuffer = true;
            rConfigRowsetTree.HidePopup = true;
            rConfigRowsetTree.HideGenerationType = true;
            rConfigRowsetTree.HideServerPaging = true;
            StepTypedInstanceInfoConfig rConfigTypedInstance = new StepTypedInstanceInfoConfig();
            StepConfigBase rConfigEDMXInfo = new StepConfigBase();
            StepConfigBase rConfigNTiers = new StepConfigBase();

            // Stays null for new projects, in which case no NTierInfoEntry is added to the context
            // below.
            InfoNTier NTierInfo = null;
            if (m_runKind == WizardRunKind.AsNewItem)
            {
                rConfigTypedInstance.ForceGenerateTI = false;
                rConfigNTiers.StepVisible = false;
                rConfigEDMXInfo.StepVisible = false;
                // Reads InfoNTier back from the project folder, the same location GenerateTemplate
                // saves NTierInfo to on an earlier run. A null result is handled by the check
                // before the context entry is added.
                NTierInfo = InfoBase.LoadFromFile<InfoNTier>(HelperDTE.GetProjectPath(this.m_project), null);
            }
            #endregion

            // Each key is added once per call. String keys name step configs, and
            // ContextDicEntryName constants carry generation data that CreateInfoContainer
            // receives through m_dictContext.
            m_dictContext.Add("StepIntroConfig", new StepIntroConfig("windows forms reporting"));
            m_dictContext.Add("StepRowsetTreeSelectConfig", rConfigRowsetTree);
            m_dictContext.Add("StepNTiersProtocolConfig", rConfigNTiers);
            m_dictContext.Add("StepEDMXInfoConfig", rConfigEDMXInfo);
            m_dictContext.Add("StepTypedInstanceInfoConfig", rConfigTypedInstance);
            m_dictContext.Add(ContextDicEntryName.TemplateInfoEntry, infoTemplate);
            // The typed-instance info is created with a null argument and its default settings;
            // POCO adaptors are not switched on as in the WCF wizard.
            m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, new InfoTI(null));
            m_dictContext.Add(ContextDicEntryName.LanguageEntry, this.Language);
            if (NTierInfo != null)
            {
                m_dictContext.Add(ContextDicEntryName.NTierInfoEntry, NTierInfo);
            }
        }

        /// <summary>
        /// Initialisation ab stracto de la fenêtre
        /// </summary>
        protected override bool LaunchWizardUI()
        {
            // Starts false so that a missing report viewer ends the launch with a false result
            // after the error box, without ever calling the base UI.
            bool bRes = false;
            if (HelperDTE.IsVSReportViewerInstalled(this.m_dte))
            {
                bRes = base.LaunchWizardUI();
            }
            else
            {
                MessageBox.Show(Translations.ReportViewer_NotInstalled, Translations.ReportViewer_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            return bRes;
        }

        /// <summary>
        /// Création du conteneur d'informations
        /// </summary>
        public override T CreateInfoContainer()
        {
            // The double cast goes through object because a concrete class cannot be cast directly
            // to a type parameter. It succeeds only when T is exactly InfoContainerReport, as in
            // the sealed WizardWFReport.
            return (T)(object)new InfoContainerReport(m_dictContext) 
            {
               TargetFrameworkVersion = this.GetTargetFrameworkVersion(),
               Language = this.Language,
               Debug = false
            };
        }

        /// <summary>
        /// Création du conteneur d'helpers
        /// </summary>
        public override U CreateHelperContainer(T infoContainer)
        {
            // Language, framework version and replacing mode come from the info container, so it
            // must be built before the helpers.
            HelperContainerWF helpers = new HelperContainerWF(this.m_dte, this.m_project, infoContainer.Language, infoContainer.TargetFrameworkVersion, infoContainer.ReplacingMode);
            return (U)(object)helpers;
        }

        /// <summary>
        /// Récupérer les informations de création du TemplateParser :
        /// Import de namespaces / Références d'assemblys
        /// </summary>
        public override void GetTemplateParserCreationInfo(T infoContainer, U helperContainer, List<string> listReferencedNamespaces, List<string> listReferencedAssem)
        {
            // NetDirPublic is read once and used as the folder for the three framework assemblies
            // below. System.Windows.Forms.dll is given by bare file name, and EnvDTE by its loaded
            // location.
            string strDalteRiaPublicDir = helperContainer.DTEHelper.NetDirPublic;

            // Import de namespaces si besoin
            listReferencedNamespaces.Add("DalteRia.Wizard.Generator.Helper");

            // Assemblys à importer
            listReferencedAssem.AddRange(new string[]{ "System.Windows.Forms.dll",
                                                       typeof(EnvDTE.Project).Assembly.Location,
                                                       Path.Combine(strDalteRiaPublicDir, "DalteRia.Toolkit.WF.V1.dll"),
                                                       Path.Combine(strDalteRiaPublicDir, "DalteRia.Framework.Thick.V1.dll"),
                                                       Path.Combine(strDalteRiaPublicDir, "DalteRia.Framework.WF.V1.dll")});
        }

        #endregion

        #region "generators"

        /// <summary>
        /// Récupérer la génération du template principal
        /// </summary>
        public override string GetRootTemplateName(T infoContainer, U helperContainer)
        {
            // Returns the full path that InfoTemplate resolved from the wfrep_ name and the
            // run-kind-prefixed extension set in CreateTemplateInfo.
            string strRootTemplateName = infoContainer.TemplateInfo.TemplateFileFullPath;
            return strRootTemplateName;
        }
        /// <summary>
        /// Récupérer les paramètres d'exécution du template
        /// </summary>
        public override void GetTemplateParameters(T infoContainer, U helperContainer, List<object> userParams)
        {
            // The delegate ignores the generator it receives as its second argument. It always
            // returns the WFGenerator held by the parser's WFHelper.
            Func<TemplateParser<T, U>, WFCodeGenerator, WFCodeGenerator> fWFGenerator = delegate(TemplateParser<T, U> tempParser, WFCodeGenerator wfCodeGenOld)
                {
                    var helpers = tempParser.Helpers;
                    return helpers.WFHelper.WFGenerator;
                };
            // Wrapped in an anonymous object whose only property is named fWFGenerator; that name
            // is how the delegate travels with userParams.
            userParams.Add(new { fWFGenerator });
        }
        /// <summary>
        /// Génération du template
        /// </summary>
        protected override void GenerateTemplate(T infoContainer, U helperContainer, WizTemplateParser<T, U> parser, string strRootTemplateName, List<object> userParams)
        {
            // Both settings objects are written to the project path before base generation starts.
            // The saved InfoNTier is what PrepareContext loads on later new-item runs.
            string strProjectPath = helperContainer.DTEHelper.ProjectPath;
            infoContainer.NTierInfo.SaveToFile(strProjectPath);                //   0: Serialisation du NTierInfo
            infoContainer.EDMXInfo.SaveToFile(strProjectPath);                //   0: Serialisation du EDMXInfo
            base.GenerateTemplate(infoContainer, helperContainer, parser, strRootTemplateName, userParams);
        }
        /// <summary>
        /// Lancement de la génération automatique de code
        /// </summary>
        protected override void LaunchWizardGenerator()
        {
            base.LaunchWizardGenerator();
        }

        #endregion
    }

    /// <summary>
    /// Closes the generic wizard over InfoContainerReport and HelperContainerWF, so the casts in
    /// the container factories succeed. It returns one WizardContext built from this instance and
    /// two strings.
    /// </summary>
    public sealed class WizardWFReport : WizardWFReport<InfoContainerReport, HelperContainerWF>, IEditableWizard
    {
        public EditableWizardContext[] GetCompilationContexts()
        {
            return new EditableWizardContext[] { 
                new WizardContext<InfoContainerReport, HelperContainerWF>(this, "Elvirio.WF.Reporting", "Windows Forms Report")
            };
        }
     }
}
