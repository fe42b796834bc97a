/*
 * Kinds of atom, the named texts, such as messages and error messages, that are read by name.
 */
namespace DalteRia
{
    // The framework's AtomType enum.
    public enum AtomType
    {
        UNDEFINED = 0,
        SQLCOMMAND = 1,
        ErrorMessage = 2,
        Message = 3,
        ScriptText = 4,
        MetaScriptAtom = 5
    }
}
