/*
 * Drives a WPF reporting wizard through eleven steps, either as a new project or as a new item.
 * CreateTemplateInfo names the root template wpfrep_ plus the language extension and prefixes its
 * extension by run kind; PrepareContext stores it with the step configs in the shared context
 * dictionary. For new items, PrepareContext hides the n-tier step and loads the project's saved
 * InfoNTier. When the replacements dictionary holds a ThreeTiersEF key, it also forces that
 * architecture. The UI opens only when the report viewer is detected, and generation saves
 * NTierInfo to the project folder before running the base generator.
 */
using Microsoft.VisualStudio.TemplateWizard;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.UI.Steps;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DalteRia.Wizard
{
    /// <summary>
    /// Wizard pour la génération de code de reporting WPF
    /// </summary>
    public class WizardWPFReport<T, U> : Wizard<T, U>
        where T : InfoContainerReport
        where U : HelperContainerWPF
    {
        #region "content"


        /// <summary>
        /// Création des étapes du wizard
        /// </summary>
        public override void CreateSteps(List<UserControl> listSteps)
        {
            // Display order of the wizard. Of these, only the n-tier step gets a config from
            // PrepareContext that hides it for new items.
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

            // For a LanguageExt of vb this gives wpfrep_vb.tmpl. The resolved full path is what
            // GetRootTemplateName returns.
            string strTemplateRootFile = string.Format(@"wpfrep_{0}.tmpl", this.LanguageExt);
            info = new InfoTemplate(this.Language, strTemplateRootFile);

            // An extension X becomes application_X for a new project or rowsettree_X for a new
            // item. Any other run kind throws before PrepareContext adds anything to the context.
            if (this.m_runKind == WizardRunKind.AsNewProject)
            {
                info.TemplateExtension = string.Format(@"application_{0}", info.TemplateExtension);
            }
            else if (this.m_runKind == WizardRunKind.AsNewItem)
            {
                info.TemplateExtension = string.Format(@"rowsettree_{0}", info.TemplateExtension);
            }
            else
            {
                throw new System.NotSupportedException("WizardRunKind.AsMultiProject");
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
            // Normalising CRLF to LF first keeps stray '\r' characters off the split translation
            // lines.
            rConfigRowsetTree.DefaultTranslation = Translations.WizardWPFReport_Controls.Replace("\r\n", "\n").Split('\n');
            rConfigRowsetTree.HideSelectionBuffer = true;
            rConfigRowsetTree.HidePopup = true;
            rConfigRowsetTree.HideGenerationType = true;
            rConfigRowsetTree.HideServerPaging = true;
            StepTypedInstanceInfoConfig rConfigTypedInstance = new StepTypedInstanceInfoConfig();
            StepConfigBase rConfigNTiers = new StepConfigBase();
            // Stays null for new projects unless set below; only a non-null value is added to the
            // context as NTierInfoEntry.
            InfoNTier nTierInfo = null;
            if (this.m_runKind == WizardRunKind.AsNewItem)
            {
                rConfigTypedInstance.ForceGenerateTI = false;
                rConfigNTiers.StepVisible = false;
                // Loads the InfoNTier that GenerateTemplate saved to this project path. The result
                // may be null, which the ThreeTiersEF branch and the final check both handle.
                nTierInfo = InfoBase.LoadFromFile<InfoNTier>(HelperDTE.GetProjectPath(this.m_project), null);
                // Récupérer la plaque à utiliser
                if (m_replacementsDictionary.ContainsKey("ThreeTiersEF"))
                {
                    // A ThreeTiersEF key overrides the loaded architecture. A fresh InfoNTier is
                    // created when none was loaded, so that the choice still reaches the context
                    // below.
                    if (nTierInfo == null)
                    {
                        nTierInfo = new InfoNTier();
                    }
                    // Only NTier changes; any other settings loaded from the project file stay as
                    // they were.
                    nTierInfo.NTier = NTierArchitecture.ThreeTiersEF;
                    rConfigRowsetTree.HideGenerationType = true;
                }
            }
            #endregion

            m_dictContext.Add("StepIntroConfig", new StepIntroConfig("Windows Presentation Foundation reporting"));
            m_dictContext.Add("StepRowsetTreeSelectConfig", rConfigRowsetTree);
            m_dictContext.Add("StepNTiersProtocolConfig", rConfigNTiers);
            // The EDMX step gets a fresh config with nothing changed, in both run kinds.
            m_dictContext.Add("StepEDMXInfoConfig", new StepConfigBase());
            m_dictContext.Add("StepTypedInstanceInfoConfig", rConfigTypedInstance);
            m_dictContext.Add(ContextDicEntryName.TemplateInfoEntry, infoTemplate);
            m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, new InfoTI(null));
            m_dictContext.Add(ContextDicEntryName.LanguageEntry, this.Language);
            if (nTierInfo != null)
            {
                m_dictContext.Add(ContextDicEntryName.NTierInfoEntry, nTierInfo);
            }
        }

        /// <summary>
        /// Initialisation ab stracto de la fenêtre
        /// </summary>
        protected override bool LaunchWizardUI()
        {
            // Starts false, so a missing report viewer yields false after the error box and the
            // base UI is never launched.
            bool bRes = false;
            if (HelperDTE.IsVSReportViewerInstalled(m_dte))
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
            // The cast through object is required for a type parameter. It succeeds only when T is
            // exactly InfoContainerReport, as in the sealed WizardWPFReport.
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
            // The helpers take language, framework version and replacing mode from the info
            // container passed in.
            HelperContainerWPF helpers = new HelperContainerWPF(this.m_dte, this.m_project, infoContainer.Language, infoContainer.TargetFrameworkVersion, infoContainer.ReplacingMode);
            return (U)(object)helpers;
        }

        /// <summary>
        /// Récupérer les informations de création du TemplateParser :
        /// Import de namespaces / Références d'assemblys
        /// </summary>
        public override void GetTemplateParserCreationInfo(T infoContainer, U helperContainer, List<string> listReferencedNamespaces, List<string> listReferencedAssem)
        {
            listReferencedNamespaces.Add("DalteRia.Wizard.Generator.Helper");
            // Uses the on-disk path of the EnvDTE assembly loaded in the wizard's process as a
            // parser reference.
            listReferencedAssem.Add(typeof(EnvDTE.Project).Assembly.Location);
        }

        #endregion

        #region "generators"

        /// <summary>
        /// Récupérer la génération du template principal
        /// </summary>
        public override string GetRootTemplateName(T infoContainer, U helperContainer)
        {
            // Returns the full path resolved by InfoTemplate from the wpfrep_ name and prefixed
            // extension set in CreateTemplateInfo.
            string strRootTemplateName = infoContainer.TemplateInfo.TemplateFileFullPath;
            return strRootTemplateName;
        }
        /// <summary>
        /// Récupérer les paramètres d'exécution du template
        /// </summary>
        public override void GetTemplateParameters(T infoContainer, U helperContainer, List<object> userParams)
        {
        }
        /// <summary>
        /// Génération du template
        /// </summary>
        protected override void GenerateTemplate(T infoContainer, U helperContainer, WizTemplateParser<T, U> parser, string strRootTemplateName, List<object> userParams)
        {
            // Only NTierInfo is saved, to the project path PrepareContext reads it from on
            // new-item runs. It is written before the base generation begins.
            infoContainer.NTierInfo.SaveToFile(helperContainer.DTEHelper.ProjectPath, null); //   0: Serialisation du NTierInfo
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
    /// Closes the generic wizard over InfoContainerReport and HelperContainerWPF so the container
    /// casts succeed. It returns one WizardContext built from this instance and two strings.
    /// </summary>
    public sealed class WizardWPFReport : WizardWPFReport<InfoContainerReport, HelperContainerWPF>, IEditableWizard
    {
        public EditableWizardContext[] GetCompilationContexts()
        {
            return new EditableWizardContext[] { 
                new WizardContext<InfoContainerReport, HelperContainerWPF>(this, "Elvirio.WPF.Reporting", "WPFReport")
            };
        }
    }
}
