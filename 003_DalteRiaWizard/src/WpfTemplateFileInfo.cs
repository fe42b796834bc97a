/*
 * Holds the template file path and output file name format for each WPF artifact: node, popup and
 * Lv popup. Each also has a designer counterpart.
 */
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.UI.Engine;
using Microsoft.VisualStudio.TemplateWizard;
using EnvDTE;

namespace DalteRia.Wizard
{
   public class WpfTemplateFileInfo
   {
      /// <summary>
      /// Each TemplateFile property pairs with the OutputFileFormat property of the same prefix.
      /// </summary>
      public string NodeTemplateFile { get; set; }
      public string NodeOutputFileFormat { get; set; }
      public string PopupTemplateFile { get; set; }
      public string PopupOutputFileFormat { get; set; }
      public string LvPopupTemplateFile { get; set; }
      public string LvPopupOutputFileFormat { get; set; }

      /// <summary>
      /// The designer pairs mirror the three artifacts above.
      /// </summary>
      public string NodeDesignerTemplateFile { get; set; }
      public string NodeDesignerOutputFileFormat { get; set; }
      public string PopupDesignerTemplateFile { get; set; }
      public string PopupDesignerOutputFileFormat { get; set; }
      public string LvPopupDesignerTemplateFile { get; set; }
      public string LvPopupDesignerOutputFileFormat { get; set; }
   }
}
