// Stand-in for Microsoft.VisualStudio.TemplateWizard.WizardRunKind: what the template host is creating.
namespace Microsoft.VisualStudio.TemplateWizard
{
    public enum WizardRunKind
    {
        AsNewProject,
        AsNewItem,
        AsMultiProject
    }
}
