/*
 * Lets a wizard expose its compilation contexts for editing.
 */
using System.Windows.Controls;
using Microsoft.VisualStudio.TemplateWizard;
using EnvDTE;

namespace DalteRia.Wizard
{
   public interface IEditableWizard
   {
      EditableWizardContext[] GetCompilationContexts();
   }
}
