/*
 * Yes is set to 6, so No, YesToAll and NoToAll follow as 7, 8 and 9.
 */
namespace DalteRia.Wizard.UI
{
   public enum DialogResultExt
   {
      None,
      OK,
      Cancel,
      Yes = 6,
      No,
      YesToAll,
      NoToAll
   } 

   public enum OverWriteFileType
   {
      ExistingFile,
      ReadOnlyFile
   }
}
