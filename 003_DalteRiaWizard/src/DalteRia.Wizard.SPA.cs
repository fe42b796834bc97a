/*
 * Runs the single-page-application variant of the MVC wizard: it keeps the MVC info and helper
 * containers and changes only the step list and the template file. The step lists follow the new
 * project and new item split, with the same ordering rules as the MVC-style wizards and no login
 * step. Any other run kind throws NotSupportedException. The thick-UI options step gets
 * m_predIsVisible from the base class.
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
    public class WizardSPA<T, U> : WizardMVC<T, U> where T : InfoContainerMVC where U : HelperContainerMVC
    {
        public override void CreateSteps(List<UserControl> listSteps)
        {
            // For new projects the n-tier, EDMX and POCO steps are included, and rowset selection
            // comes before template choice.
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
                    new StepReplacingMode(),
                });
            }
            else if (m_runKind == WizardRunKind.AsNewItem)
            {
                // For new items the template is chosen before the rowset tree and the
                // project-level steps are left out.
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
        /// The template file is "spa_" plus LanguageExt plus ".tmpl" instead of the base template
        /// file.
        /// </summary>
        protected override InfoTemplate CreateTemplateInfo()
        {
            string strLanguageExt = LanguageExt;
            InfoTemplate templateInfo = new InfoTemplate(Language, "spa_" + strLanguageExt + ".tmpl");
            if (m_runKind == WizardRunKind.AsNewProject)
            {
                templateInfo.TemplateExtension = "application_" + templateInfo.TemplateExtension;
            }
            else if (m_runKind == WizardRunKind.AsNewItem)
            {
                // For new items an extension E becomes "rowsettree_E|rowset_E".
                templateInfo.TemplateExtension = string.Format("rowsettree_{0}|rowset_{0}", templateInfo.TemplateExtension);
            }
            else
            {
                throw new NotSupportedException("WizardRunKind.AsMultiProject");
            }
            return templateInfo;
        }
    }

    /// <summary>
    /// Concrete SPA wizard with one compilation context, and it uses the MVC containers.
    /// </summary>
    public sealed class WizardSPA : WizardSPA<InfoContainerMVC, HelperContainerMVC>, IEditableWizard
    {
        public EditableWizardContext[] GetCompilationContexts()
        {
            return new EditableWizardContext[] {
                new WizardContext<InfoContainerMVC, HelperContainerMVC>(this, "Elvirio.MVCSPA", "MVC (SPA)")
            };
        }
    }

}
