/*
 * Numbers the ways an item opens: insert, insert from a copy, or edit.
 */
namespace DalteRia.Framework.Window
{
    // The framework's OpenItemModeE enum.
    public enum OpenItemModeE
    {
        ITEM_OPEN_MODE_INSERT_START = 0,
        ITEM_OPEN_MODE_INSERT_COPY = 1,
        ITEM_OPEN_MODE_EDIT = 2
    }
}
