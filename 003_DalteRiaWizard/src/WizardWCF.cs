/*
 * Sets up a code-generation wizard for WCF projects. It lists five UI steps, fills the shared
 * context dictionary with step settings, template, typed-instance, language and n-tier data, and
 * then builds the info and helper containers from that context. PrepareContext accepts only
 * WizardRunKind.AsNewProject and throws for any other run kind. The root template path is built
 * from the toolkit directory and the language extension, not taken from InfoTemplate. The sealed
 * non-generic class fixes both type parameters and exposes one compilation context through
 * IEditableWizard.
 */
using Microsoft.VisualStudio.TemplateWizard;
using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.UI.Steps;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace DalteRia.Wizard
{
    /// <summary>
    /// Wizard pour la génération de code WCF
    /// </summary>
    public class WizardWCF<T, U> : Wizard<T, U>
        where T : InfoContainerWCF
        where U : HelperContainerWCF
    {
        #region "content"

        /// <summary>
        /// Création des étapes du wizard
        /// </summary>
        public override void CreateSteps(List<UserControl> listSteps)
        {
            // Steps are added in display order. PrepareContext stores configs under names matching
            // three of these step types: StepIntro, StepRowsetTreeSelect and
            // StepTypedInstanceInfo.
            listSteps.AddRange(new UserControl[] {new StepIntro(),
                                                  new StepDalteRiaConnect(),
                                                  new StepRowsetTreeSelect(),
                                                  new StepTypedInstanceInfo(),
                                                  new StepPOCOInfo()});
        }

        /// <summary>
        /// Création de l'objet InfoTemplate
        /// </summary>
        protected virtual InfoTemplate CreateTemplateInfo()
        {
            // Only the language and the fixed "application_" string are passed. No run-kind prefix
            // is chosen here, because PrepareContext rejects every run kind except new projects.
            InfoTemplate infoTemplate = new InfoTemplate(this.Language, "application_");
            return infoTemplate;
        }

        /// <summary>
        /// Préparation des informations contextuelles
        /// </summary>
        public override void PrepareContext()
        {
            StepRowsetTreeSelectConfig rConfigRowsetTree = new StepRowsetTreeSelectConfig();
            // Line endings are normalised before splitting. For example, "a\r\nb" becomes "a\nb"
            // and then ["a", "b"]; splitting on '\n' alone would leave "a\r" as the first entry.
            rConfigRowsetTree.DefaultTranslation = Translations.WizardWPF_Controls.Replace("\r\n", "\n").Split('\n');

            StepTypedInstanceInfoConfig rConfigTypedInstance = new StepTypedInstanceInfoConfig();
            // Typed-instance and POCO generation are both forced on, which matches the InfoTI
            // entry added below with POCO adaptors enabled.
            rConfigTypedInstance.ForceGeneratePOCO = true;
            rConfigTypedInstance.ForceGenerateTI = true;

            rConfigRowsetTree.HideServerPaging = true;
            // The check runs after the step configs are built but before anything is added to
            // m_dictContext, so an unsupported run kind throws with the context untouched.
            if (this.m_runKind != WizardRunKind.AsNewProject)
            {
                throw new NotSupportedException("WizardRunKind.AsMultiProject / WizardRunKind.AsNewItem");
            }
            else
            {
                InfoTemplate iTemplate = this.CreateTemplateInfo();

                // Configuration du N-Tier
                InfoNTier nTierInfo = new InfoNTier { 
                    TwoTierTI = SharedModelLocation.TypedInstancesInSeparateAssembly,
                    InfoWebServiceProtocol = new InfoWebServiceProtocol { 
                            UseBothOnServer = true
                    },
                    NTier = NTierArchitecture.ThreeTiers
                };

                // Step configs use plain string keys, while generation data use
                // ContextDicEntryName constants. CreateInfoContainer later receives the whole
                // dictionary.
                m_dictContext.Add("StepIntroConfig", new StepIntroConfig("Windows Communication Foundation"));
                m_dictContext.Add("StepRowsetTreeSelectConfig", rConfigRowsetTree);
                m_dictContext.Add("StepTypedInstanceInfoConfig", rConfigTypedInstance);
                m_dictContext.Add(ContextDicEntryName.TemplateInfoEntry, iTemplate);
                m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, new InfoTI(null)
                {
                    GeneratePOCOAdaptors = true
                });
                m_dictContext.Add(ContextDicEntryName.LanguageEntry, this.Language);
                
                // This protocol object is a separate instance from the one inside nTierInfo; both
                // have UseBothOnServer set.
                m_dictContext.Add(ContextDicEntryName.WebServiceProtocolInfoEntry, new InfoWebServiceProtocol { UseBothOnServer = true });
                m_dictContext.Add(ContextDicEntryName.NTierInfoEntry, nTierInfo);
            }
        }

        /// <summary>
        /// Initialisation ab stracto de la fenêtre
        /// </summary>
        protected override bool LaunchWizardUI()
        {
            // Adds nothing to the base UI launch. The report wizards use this override point to
            // check for the report viewer first.
            bool bRes = base.LaunchWizardUI();
            return bRes;
        }

        /// <summary>
        /// Création du conteneur d'informations
        /// </summary>
        public override T CreateInfoContainer()
        {
            // The double cast is needed because C# does not allow a direct cast from a concrete
            // class to a type parameter. It succeeds at runtime only when T is exactly
            // InfoContainerWCF, as in the sealed WizardWCF; a T derived from it would throw
            // InvalidCastException.
            return (T)(object)new InfoContainerWCF(m_dictContext) 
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
            // Language, framework version and replacing mode are all read from the info container
            // passed in, so the helpers follow whatever CreateInfoContainer produced.
            HelperContainerWCF helpers = new HelperContainerWCF(this.m_dte, this.m_project, infoContainer.Language, infoContainer.TargetFrameworkVersion, infoContainer.ReplacingMode);
            return (U)(object)helpers;
        }

        /// <summary>
        /// Récupérer les informations de création du TemplateParser :
        /// Import de namespaces / Références d'assemblys
        /// </summary>
        public override void GetTemplateParserCreationInfo(T infoContainer, U helperContainer, List<string> listReferencedNamespaces, List<string> listReferencedAssem)
        {
            listReferencedNamespaces.Add("DalteRia.Wizard.Generator.Helper");
            // Location gives the file path of the EnvDTE assembly loaded in the wizard's process,
            // and that path is handed to the template parser as a reference.
            listReferencedAssem.Add(typeof(EnvDTE.Project).Assembly.Location);
        }

        #endregion

        #region "generators"

        /// <summary>
        /// Récupérer la génération du template principal
        /// </summary>
        public override string GetRootTemplateName(T infoContainer, U helperContainer)
        {
            // The path is fixed per language. For a LanguageExt of cs it resolves to the toolkit
            // directory plus Wizards\RootTemplates\Default_application_wcf_cs.tmpl.
            string strRootTemplateName = Path.Combine(infoContainer.Application.Tool.GetDir(DirType.ToolkitPath), @"Wizards\RootTemplates\Default_application_wcf_" + this.LanguageExt + ".tmpl");
            return strRootTemplateName;
        }
        /// <summary>
        /// Récupérer les paramètres d'exécution du template
        /// </summary>
        public override void GetTemplateParameters(T infoContainer, U helperContainer, List<object> userParams)
        {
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
    /// Closes the generic wizard over its base container types, which lets the casts in
    /// CreateInfoContainer and CreateHelperContainer succeed. It returns one WizardContext built
    /// from this instance and two strings.
    /// </summary>
    public sealed class WizardWCF : WizardWCF<InfoContainerWCF, HelperContainerWCF>, IEditableWizard
    {
        public EditableWizardContext[] GetCompilationContexts()
        {
            return new EditableWizardContext[] { 
                new WizardContext<InfoContainerWCF, HelperContainerWCF>(this, "Elvirio.WCF", "WCF")
            };
        }
    }
}
