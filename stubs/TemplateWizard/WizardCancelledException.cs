// Stand-in for Microsoft.VisualStudio.TemplateWizard.WizardCancelledException: thrown by a wizard to
// tell the template host that the user cancelled, so nothing is created.
using System;

namespace Microsoft.VisualStudio.TemplateWizard
{
    public class WizardCancelledException : Exception
    {
        public WizardCancelledException(string message) : base(message) { }

        public WizardCancelledException(string message, Exception innerException) : base(message, innerException) { }
    }
}
