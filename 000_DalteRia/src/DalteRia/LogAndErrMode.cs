namespace DalteRia
{
    // The framework's LogAndErrMode enum.
    public enum LogAndErrMode
    {
        LogMode_Log = 0
    }
}
