/*
 * Holds property pairs that link a template file to an output file-name format for nodes, popups
 * and list-view popups, each in a plain and a designer variant; it has no logic or validation.
 */
namespace DalteRia.Wizard
{
	public class TemplateFileInfo
	{
		#region Public members
		public string NodeTemplateFile { get; set; }
		public string NodeOutputFileFormat { get; set; }

		public string PopupTemplateFile { get; set; }
		public string PopupOutputFileFormat { get; set; }

		public string LvPopupTemplateFile { get; set; }
		public string LvPopupOutputFileFormat { get; set; }

		public string NodeDesignerTemplateFile { get; set; }
		public string NodeDesignerOutputFileFormat { get; set; }

		public string PopupDesignerTemplateFile { get; set; }
		public string PopupDesignerOutputFileFormat { get; set; }

		public string LvPopupDesignerTemplateFile { get; set; }
		public string LvPopupDesignerOutputFileFormat { get; set; }


		#endregion

	}
}
