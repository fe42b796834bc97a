/*
 * Numbers the field events that FieldGenEventArgs reports in FldEvent.
 */
namespace DalteRia
{
    // The framework's FldEvent enum.
    public enum FldEvent
    {
        On_Field_Changed = 0,
        FLDEV_AFTERUPDATE = 1,
        WhenValidate = 2,
        Leave = 3,
        LOAD_RECORDS = 4,
        SHOW_WINDOW = 5
    }
}
