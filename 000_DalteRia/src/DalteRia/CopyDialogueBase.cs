/*
 * Names the two keys of the copy dialog, numbered from zero.
 */
namespace DalteRia
{
    public partial class CopyDialogueBase
    {
        // The framework's DialogyKeyName enum.
        public enum DialogyKeyName
        {
            AppSystName = 0,
            SectionFullPath = 1
        }
    }
}
