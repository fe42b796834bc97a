/*
 * Numbers the states of a rowset line: normal, inserted, modified, deleted or just created.
 */
namespace DalteRia
{
    // The framework's LineState enum.
    public enum LineState
    {
        LineStateNormal = 0,
        LineState_Insert = 1,
        LS_Modified = 2,
        LineStateDeleted = 3,
        JustCreated = 4
    }
}
