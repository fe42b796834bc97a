/*
 * Numbers the ways to merge lists: append, append unique, sorted add, set parent and sort, or
 * remove.
 */
namespace DalteRia
{
    // The framework's MergeTypeWithSort enum.
    public enum MergeTypeWithSort
    {
        APPEND_MERGE = 0,
        AppendUniqueToList = 1,
        AddSorted = 2,
        eSetParentAndSort = 3,
        RemoveFromListByToList = 4
    }
}
