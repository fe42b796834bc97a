/*
 * Numbers the kinds of object an Error refers to; the shorter Errors.Add overloads use
 * Application.
 */
namespace DalteRia
{
    // The framework's ObjType enum.
    public enum ObjType
    {
        OBJTYPE_FIELD_DEF = 0,
        otyRowsetDef = 1,
        objRowsetTree = 2,
        MenuDef = 3,
        Connection = 4,
        Application = 5
    }
}
