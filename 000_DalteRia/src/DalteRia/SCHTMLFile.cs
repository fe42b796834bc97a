/*
 * Nests the kinds of thing an HTML file can be assigned to.
 */
namespace DalteRia
{
    public partial class SCHTMLFile
    {
        // The framework's HTMLAssignType enum.
        public enum HTMLAssignType
        {
            On_Nothing = 0,
            On_Rowset = 1,
            On_Field = 2
        }
    }
}
