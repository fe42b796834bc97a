/*
 * Numbers the toolbar commands: line insert, duplicate and delete, undelete, save, read, cancel
 * and abort variants, record navigation, selection change, replace, choice list and filter.
 */
namespace DalteRia.Framework.Window
{
    // The framework's sdToolbarCmd enum.
    public enum sdToolbarCmd
    {
        CMD_INSERT = 0,
        sdDUPLICATE_LINE = 1,
        sdDELETE_LINE = 2,
        TBC_ELN_UNDELETED = 3,
        Save = 4,
        Read = 5,
        CancelInsert = 6,
        Edit_UPDATE_ABORT = 7,
        Edit_DELETE_ABORT = 8,
        First = 9,
        Previous = 10,
        Next = 11,
        Last = 12,
        TBC_ELN_SELCHANGED = 13,
        Replace = 14,
        ChoiceList = 15,
        FilterReference = 16
    }
}
