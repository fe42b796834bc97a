namespace DalteRia
{
    // The framework's ErrorLevel enum.
    public enum ErrorLevel
    {
        errLevelNormal = 0,
        ERROR_LEVEL_WARNING = 1,
        EL_VALIDATION_ERROR = 2,
        FATAL_ERROR = 3
    }
}
